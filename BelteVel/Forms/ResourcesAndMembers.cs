/*
 * A Windows Forms dialog that edits a project resource and can also tie it to a channel member.
 * The constructor copies the resource's fields into the Manual tab, fills the Members tree from
 * the current channel and the Pool tree through UIUtilities.LoadTreeWithPeople, then sets the
 * checkbox from whether both records were passed in. Selecting a node in either tree first clears
 * the Manual fields in BeforeSelect, then copies the chosen member into them in AfterSelect and
 * replaces mMember. OK validates the input, looks up whichever of mResource and mMember is still
 * null, then takes one of four branches depending on which records exist. mResource and mMember
 * are shared state that tree selection, Add to Pool and OK all overwrite.
 */
namespace BelteVel.Forms {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	using MinoNor;
	using SymeRix;
	using TDINETMemberModel;
	using GaldaBex;
	using MeldaNo;
	using FenvoVan;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinTabControl;
	using Infragistics.Win.Misc;
	using C1.Win.C1Input;
	using C1.Win.C1List;
	using Infragistics.Shared;

	public class ResourcesAndMembers : System.Windows.Forms.Form {
		/// <summary>
		/// Supplies the current channel, the current project and ActiveResources, which every
		/// lookup and write in this form goes through.
		/// </summary>
		private WorkingContext mWorkingContext = null;
		/// <summary>
		/// The resource being edited; OK may replace it by lookup, by creation or by re-keying.
		/// </summary>
		private Resource mResource = null;
		/// <summary>
		/// The member linked to the resource. Tree selection, Add to Pool and OK replace it, and OK
		/// clears it when the checkbox is unchecked.
		/// </summary>
		private Member mMember = null;
		/// <summary>
		/// Read only in OK's unchecked branch, to detect that a resource which started as a member
		/// is being demoted.
		/// </summary>
		private bool mInitializedAsMember = false;

		private System.Windows.Forms.Panel panel1;
		private FenvoVan.Banner banner1;
		private System.Windows.Forms.Label label1;
		private C1.Win.C1Input.C1TextBox textBoxResourceDisplayName;
		private C1.Win.C1Input.C1Button buttonCancel;
		private C1.Win.C1Input.C1Button buttonOK;
		private System.Windows.Forms.CheckBox checkBoxResourceIsAMember;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private C1.Win.C1Input.C1NumericEdit numericEditHourlyRate;
		private System.Windows.Forms.Label label3;
		private C1.Win.C1Input.C1TextBox textBoxServerURL;
		private System.Windows.Forms.Label label4;
		private C1.Win.C1Input.C1TextBox textBoxEmailAddress;
		private System.Windows.Forms.Label label2;
		private C1.Win.C1Input.C1TextBox textBoxDisplayName;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TreeView treeViewMemberPool;
		private C1.Win.C1Input.C1Button buttonAddToPool;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
		private System.Windows.Forms.TreeView treeViewMembers;

		public ResourcesAndMembers(WorkingContext workingContext, Resource resource, Member member) {
			InitializeComponent();
			this.Icon = FenvoVan.CommonImages.ActiveIcon;
			mWorkingContext = workingContext;
			mResource = resource;
			mMember = member;
			textBoxResourceDisplayName.Value = mResource.DisplayName;
			textBoxDisplayName.Value = mResource.DisplayName;
			textBoxEmailAddress.Value = mResource.Email;
			textBoxServerURL.Value = mResource.ServerURL;
			numericEditHourlyRate.Value = mResource.HourlyRate;
			InitializeConfiguration();
			fillMembers();
			fillResourcePool();
			// Setting Checked to true raises CheckChanged, which enables the tabs and refreshes
			// buttons. When it stays false no event fires, so updateState below is still needed.
			checkBoxResourceIsAMember.Checked = (mResource != null && mMember != null);
			// Records the starting state so OK can tell when the user unchecks a resource that
			// began as a member.
			mInitializedAsMember = checkBoxResourceIsAMember.Checked;
			updateState();
		}

		private void InitializeConfiguration() {
		}

		/// <summary>
		/// Builds a two-level tree: a root keyed by DomainConfiguration.RootID with one child per
		/// channel member, keyed by the member's ID. The key becomes the node Name, which
		/// treeViewMembers_AfterSelect passes to FindMember. BeginUpdate and EndUpdate hold off
		/// repainting while the nodes are added.
		/// </summary>
		private void fillMembers() {
			treeViewMembers.BeginUpdate();
			treeViewMembers.Nodes.Clear();
			// Image indexes 5 and 6 are MemberFolder and Member in imageList1.
			TreeNode rootNode = treeViewMembers.Nodes.Add(DomainConfiguration.RootID, "Current Workspace Members", 5, 5);
			foreach (Member member in mWorkingContext.CurrentChannel.Members) {
				rootNode.Nodes.Add(member.ID, member.DisplayName, 6, 6);
			}
			treeViewMembers.EndUpdate();
			treeViewMembers.ExpandAll();
		}

		/// <summary>
		/// Node Names in this tree are read back as Domain item IDs in
		/// treeViewMemberPool_AfterSelect.
		/// </summary>
		private void fillResourcePool() {
			UIUtilities.LoadTreeWithPeople(treeViewMemberPool);
			treeViewMemberPool.ExpandAll();
		}

		/// <summary>
		/// Example: with the box checked, an email that Domain does not hold and display name
		/// "Ann", Add to Pool is enabled; with an empty name it is disabled. The designer creates
		/// that button hidden.
		/// </summary>
		private void updateState() {
			if (checkBoxResourceIsAMember.Checked) {
				// Add to Pool is offered only when the email is not already in Domain and a
				// display name is given. OK is enabled whenever the checkbox is set.
				if (Domain.HasItem(textBoxEmailAddress.Text)) {
					buttonAddToPool.Enabled = false;
				}
				else {
					buttonAddToPool.Enabled = (textBoxDisplayName.Text.Length > 0);
				}
				buttonOK.Enabled = true;
			}
			else {
				// When unchecked nothing can be added to the pool. OK stays enabled so a plain
				// resource can still be saved.
				buttonAddToPool.Enabled = false;
				buttonOK.Enabled = true;
			}
		}

		/// <summary>
		/// Wired to CheckedChanged in InitializeComponent.
		/// </summary>
		private void checkBoxResourceIsAMember_CheckChanged(object sender, System.EventArgs e) {
			if (checkBoxResourceIsAMember.Checked) {
				// The tabs are usable only while the resource is marked as a member.
				ultraTabControl1.Enabled = true;
			}
			else {
				ultraTabControl1.Enabled = false;
			}
			updateState();
		}

		/// <summary>
		/// Copies the Manual tab's boxes onto mResource, which must be non-null.
		/// </summary>
		private void fieldsToResource() {
			// The four field writes are grouped in one project transaction.
			mWorkingContext.CurrentProject.OpenTransaction("fieldsToResource");
			mResource.DisplayName = textBoxDisplayName.Text;
			mResource.Email = textBoxEmailAddress.Text;
			mResource.ServerURL = textBoxServerURL.Text;
			// Reset first so a failed conversion leaves a rate of 0 rather than the old value. The
			// failure is only logged.
			mResource.HourlyRate = 0.0;
			try {
				mResource.HourlyRate = Convert.ToDouble(numericEditHourlyRate.Value);
			}
			catch (Exception exception) {
				Logger.LogException(exception);
			}
			mWorkingContext.CurrentProject.CommitTransaction();
		}

		/// <summary>
		/// The counterpart of fieldsToResource with mMember as the source. Both mMember and
		/// mResource must be non-null.
		/// </summary>
		private void memberToResource() {
			mWorkingContext.CurrentProject.OpenTransaction("memberToResource");
			mResource.DisplayName = mMember.DisplayName;
			mResource.Email = mMember.Email;
			mResource.ServerURL = mMember.ServerURL;
			mResource.HourlyRate = mMember.HourlyRate;
			mWorkingContext.CurrentProject.CommitTransaction();
		}

		/// <summary>
		/// Builds a new Member from the Manual tab and passes the email text, as typed and not
		/// lower-cased, to the constructor. Nothing is registered here; callers add the result to
		/// the channel or project.
		/// </summary>
		private Member infoToMember() {
			Member member = new Member(textBoxEmailAddress.Text);
			member.DisplayName = textBoxDisplayName.Text;
			member.DisplayInitials = IxlaRen.Utilities.ComputeDisplayInitials(textBoxDisplayName.Text);
			member.Email = textBoxEmailAddress.Text;
			member.ServerURL = textBoxServerURL.Text;
			// Same rule as fieldsToResource: a failed conversion leaves 0 and is only logged.
			member.HourlyRate = 0.0;
			try {
				member.HourlyRate = Convert.ToDouble(numericEditHourlyRate.Value);
			}
			catch (Exception exception) {
				Logger.LogException(exception);
			}
			return member;
		}

		/// <summary>
		/// The reverse of infoToMember: fills the Manual tab from m.
		/// </summary>
		private void memberToInfo(Member m) {
			textBoxDisplayName.Value = m.DisplayName;
			textBoxEmailAddress.Value = m.Email;
			textBoxServerURL.Value = m.ServerURL;
			numericEditHourlyRate.Value = m.HourlyRate;
		}

		private void buttonAddToPool_Click(object sender, System.EventArgs e) {
			// A person is created for the member only if no item has this email yet. The resource
			// is always created.
			Item check = Domain.GetItem(textBoxEmailAddress.Text);
			if (check == null) {
				// mMember now holds the new member, so a later OK finds both records when
				// mResource is set.
				mMember = infoToMember();
				Domain.CreatePerson(DomainConfiguration.RootID, mMember);
			}
			Domain.CreatePerson(DomainConfiguration.RootID, mResource);
			updateState();
		}

		/// <summary>
		/// Validation runs in order: resource name, then email and display name only when checked.
		/// Any failure shows a message and returns with the dialog still open and nothing changed,
		/// because the designer gives buttonOK DialogResult.None.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e) {
			if (textBoxResourceDisplayName.Text.Length == 0) {
				MessageBox.Show("Please provide a display name for this resource");
				return;
			}
			if (checkBoxResourceIsAMember.Checked) {
				// system is recording as a resource and member
				if (textBoxEmailAddress.Text.Length == 0) {
					MessageBox.Show("An email address is required for resource and member updates");
					return;
				}
				if (textBoxDisplayName.Text.Length == 0) {
					MessageBox.Show("A display name is required for resource and member updates");
					return;
				}
				// Lookups use the lower-cased email and only fill whichever record is still
				// missing.
				string temp = textBoxEmailAddress.Text.ToLower();
				if (mResource == null) {
					mResource = mWorkingContext.CurrentProject.FindResource(temp);
				}
				if (mMember == null) {
					mMember = mWorkingContext.CurrentChannel.FindMember(temp);
				}
			}
			else {
				// system is recording as a resource, not a member
				if (mInitializedAsMember && mMember != null) {
					// When unchecking, look for the resource under the member's ID. If there is
					// none, a fresh resource with a new GUID is added under the five-day
					// timetable.
					mResource = mWorkingContext.CurrentProject.FindResource(mMember.ID);
					if (mResource == null) {
						string resourceParentID = mWorkingContext.CurrentProject.FiveDayTimeTable.ID;
						string id = System.Guid.NewGuid().ToString();
						string displayName = textBoxResourceDisplayName.Text;
						string displayInitials = IxlaRen.Utilities.ComputeDisplayInitials(displayName);
						mResource = ProjectController.AddResource(mWorkingContext.CurrentProject, resourceParentID, id, "", displayName, displayInitials, SymeRix.Resource.ROLES.Member);
					}
				}
				// Cleared so the branches below treat this as a resource with no member.
				mMember = null;
			}
			// With neither record found, a member is built from the fields. It joins the channel
			// only when the checkbox is set, but is always added to the project.
			if (mResource == null && mMember == null) {
				// this gets created as a resource
				mMember = infoToMember();
				if (checkBoxResourceIsAMember.Checked) {
					MembersController.AddMember(mWorkingContext.CurrentChannel, mMember);
				}
				mResource = ProjectController.AddMember(mWorkingContext.CurrentProject, mMember);
			}
			else if (mResource == null && mMember != null) {
				mResource = ProjectController.AddMember(mWorkingContext.CurrentProject, mMember);
			}
			else if (mResource != null && mMember == null) {
				if (checkBoxResourceIsAMember.Checked) {
					mMember = infoToMember();
					MembersController.AddMember(mWorkingContext.CurrentChannel, mMember);
					// The value returned here is not kept. The existing resource is re-keyed below
					// instead.
					ProjectController.AddMember(mWorkingContext.CurrentProject, mMember);
					// The resource leaves ActiveResources under its current ID before ChangeID
					// moves it to the member's ID.
					mWorkingContext.ActiveResources.Remove(mResource.ID);
					mWorkingContext.CurrentProject.ChangeID(mResource.ID, mMember.ID);
				}
			}
			else {	// both member and resource exist
				// A resource is linked to a member by sharing the member's ID, so only re-key when
				// they differ.
				if (mResource.ID != mMember.ID) {
					mWorkingContext.ActiveResources.Remove(mResource.ID);
					mWorkingContext.CurrentProject.ChangeID(mResource.ID, mMember.ID);
				}
				if (!mWorkingContext.CurrentChannel.HasMember(mMember.ID)) {
					MembersController.AddMember(mWorkingContext.CurrentChannel, mMember);
				}
			}
			this.Close();
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The designer also sets DialogResult.Cancel on this button.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e) {
			this.Close();
			DialogResult = DialogResult.Cancel;
		}

		private void treeViewMemberPool_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e) {
			// Clearing first means a node that is not a person leaves the fields blank. Clearing
			// the display name also empties the resource name through TextChanged, so OK then
			// refuses.
			clearManualData();
		}

		private void treeViewMemberPool_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
			// Node Name holds the item ID, matching the keys used when the trees are filled.
			string selID = e.Node.Name;
			Item item = Domain.GetItem(selID);
			if (item == null) {
				return;
			}
			if (!(item is Leaf)) {
				return;
			}
			Leaf leaf = (Leaf) item;
			// ToMember may return null; the fields then stay cleared.
			mMember = leaf.ToMember();
			if (mMember == null) {
				return;
			}
			memberToInfo(mMember);
			updateState();
		}

		private void textBoxDisplayName_TextChanged(object sender, System.EventArgs e) {
			// The read-only resource name mirrors the member display name. Emptying it makes OK
			// show its display-name prompt.
			textBoxResourceDisplayName.Value = textBoxDisplayName.Text;
			updateState();
		}

		private void textBoxEmailAddress_TextChanged(object sender, System.EventArgs e) {
			updateState();
		}

		/// <summary>
		/// The root node's Name is DomainConfiguration.RootID. If FindMember returns null for a
		/// node, the fields stay as BeforeSelect cleared them and mMember is kept.
		/// </summary>
		private void treeViewMembers_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
			string selID = e.Node.Name;
			Member member = mWorkingContext.CurrentChannel.FindMember(selID);
			if (member == null) {
				return;
			}
			mMember = member;
			memberToInfo(mMember);
			updateState();
		}

		/// <summary>
		/// Clears the fields before AfterSelect loads the selected member, as in the pool tree.
		/// </summary>
		private void treeViewMembers_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e) {
			clearManualData();
		}

		/// <summary>
		/// Resets the four Manual tab inputs; the hourly rate is set to 0.0 rather than left empty.
		/// </summary>
		private void clearManualData() {
			textBoxDisplayName.Value = "";
			textBoxEmailAddress.Value = "";
			textBoxServerURL.Value = "";
			numericEditHourlyRate.Value = 0.0;
		}

		#region CODE FROM THE DESIGNER
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// components owns imageList1, which was created with this.components, so disposing it
			// releases the tree images.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// ultraTabControl1 starts disabled and only the checkbox handler enables it. The tabs
		/// Manual, Members and Pool map to page controls 1, 3 and 2 in that order. The tree event
		/// handlers, the checkbox handler and the TextChanged handlers are all wired here, so
		/// renaming a handler means updating this method.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourcesAndMembers));
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.buttonAddToPool = new C1.Win.C1Input.C1Button();
			this.numericEditHourlyRate = new C1.Win.C1Input.C1NumericEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxServerURL = new C1.Win.C1Input.C1TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxEmailAddress = new C1.Win.C1Input.C1TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxDisplayName = new C1.Win.C1Input.C1TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.treeViewMembers = new System.Windows.Forms.TreeView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.treeViewMemberPool = new System.Windows.Forms.TreeView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.banner1 = new FenvoVan.Banner();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxResourceDisplayName = new C1.Win.C1Input.C1TextBox();
			this.buttonCancel = new C1.Win.C1Input.C1Button();
			this.buttonOK = new C1.Win.C1Input.C1Button();
			this.checkBoxResourceIsAMember = new System.Windows.Forms.CheckBox();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditHourlyRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxServerURL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxEmailAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDisplayName)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBoxResourceDisplayName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.buttonAddToPool);
			this.ultraTabPageControl1.Controls.Add(this.numericEditHourlyRate);
			this.ultraTabPageControl1.Controls.Add(this.label3);
			this.ultraTabPageControl1.Controls.Add(this.textBoxServerURL);
			this.ultraTabPageControl1.Controls.Add(this.label4);
			this.ultraTabPageControl1.Controls.Add(this.textBoxEmailAddress);
			this.ultraTabPageControl1.Controls.Add(this.label2);
			this.ultraTabPageControl1.Controls.Add(this.textBoxDisplayName);
			this.ultraTabPageControl1.Controls.Add(this.label5);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 24);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(423, 237);
			// 
			// buttonAddToPool
			// 
			this.buttonAddToPool.Location = new System.Drawing.Point(271, 190);
			this.buttonAddToPool.Name = "buttonAddToPool";
			this.buttonAddToPool.Size = new System.Drawing.Size(93, 23);
			this.buttonAddToPool.TabIndex = 11;
			this.buttonAddToPool.Text = "Add to Pool";
			this.buttonAddToPool.UseVisualStyleBackColor = true;
			this.buttonAddToPool.Visible = false;
			this.buttonAddToPool.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.buttonAddToPool.Click += new System.EventHandler(this.buttonAddToPool_Click);
			// 
			// numericEditHourlyRate
			// 
			this.numericEditHourlyRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.numericEditHourlyRate.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
			this.numericEditHourlyRate.Calculator.VisualStyle = C1.Win.C1Input.VisualStyle.System;
			this.numericEditHourlyRate.Calculator.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.numericEditHourlyRate.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
			this.numericEditHourlyRate.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
			this.numericEditHourlyRate.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
			this.numericEditHourlyRate.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
			this.numericEditHourlyRate.Location = new System.Drawing.Point(135, 192);
			this.numericEditHourlyRate.Name = "numericEditHourlyRate";
			this.numericEditHourlyRate.Size = new System.Drawing.Size(91, 21);
			this.numericEditHourlyRate.TabIndex = 5;
			this.numericEditHourlyRate.Tag = null;
			this.numericEditHourlyRate.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
			this.numericEditHourlyRate.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.numericEditHourlyRate.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(58, 192);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(71, 15);
			this.label3.TabIndex = 10;
			this.label3.Text = "Hourly Rate";
			// 
			// textBoxServerURL
			// 
			this.textBoxServerURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxServerURL.Location = new System.Drawing.Point(62, 148);
			this.textBoxServerURL.Name = "textBoxServerURL";
			this.textBoxServerURL.Size = new System.Drawing.Size(302, 21);
			this.textBoxServerURL.TabIndex = 4;
			this.textBoxServerURL.Tag = null;
			this.textBoxServerURL.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.textBoxServerURL.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Location = new System.Drawing.Point(58, 129);
			this.label4.MaximumSize = new System.Drawing.Size(200, 15);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(102, 15);
			this.label4.TabIndex = 6;
			this.label4.Text = "More Information";
			// 
			// textBoxEmailAddress
			// 
			this.textBoxEmailAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEmailAddress.Location = new System.Drawing.Point(62, 92);
			this.textBoxEmailAddress.Name = "textBoxEmailAddress";
			this.textBoxEmailAddress.Size = new System.Drawing.Size(302, 21);
			this.textBoxEmailAddress.TabIndex = 3;
			this.textBoxEmailAddress.Tag = null;
			this.textBoxEmailAddress.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.textBoxEmailAddress.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.textBoxEmailAddress.TextChanged += new System.EventHandler(this.textBoxEmailAddress_TextChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(58, 73);
			this.label2.MaximumSize = new System.Drawing.Size(200, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(81, 15);
			this.label2.TabIndex = 5;
			this.label2.Text = "Email Address";
			// 
			// textBoxDisplayName
			// 
			this.textBoxDisplayName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDisplayName.Location = new System.Drawing.Point(62, 37);
			this.textBoxDisplayName.Name = "textBoxDisplayName";
			this.textBoxDisplayName.Size = new System.Drawing.Size(302, 21);
			this.textBoxDisplayName.TabIndex = 2;
			this.textBoxDisplayName.Tag = null;
			this.textBoxDisplayName.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.textBoxDisplayName.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.textBoxDisplayName.TextChanged += new System.EventHandler(this.textBoxDisplayName_TextChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(58, 18);
			this.label5.MaximumSize = new System.Drawing.Size(200, 15);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(81, 15);
			this.label5.TabIndex = 4;
			this.label5.Text = "Display Name";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.treeViewMembers);
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(423, 237);
			// 
			// treeViewMembers
			// 
			this.treeViewMembers.HideSelection = false;
			this.treeViewMembers.ImageIndex = 0;
			this.treeViewMembers.ImageList = this.imageList1;
			this.treeViewMembers.Location = new System.Drawing.Point(26, 27);
			this.treeViewMembers.Name = "treeViewMembers";
			this.treeViewMembers.SelectedImageIndex = 0;
			this.treeViewMembers.Size = new System.Drawing.Size(370, 183);
			this.treeViewMembers.TabIndex = 7;
			this.treeViewMembers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMembers_AfterSelect);
			this.treeViewMembers.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMembers_BeforeSelect);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList1.Images.SetKeyName(0, "Folder.bmp");
			this.imageList1.Images.SetKeyName(1, "FolderNew.bmp");
			this.imageList1.Images.SetKeyName(2, "Workspace.bmp");
			this.imageList1.Images.SetKeyName(3, "WorkspaceNew.bmp");
			this.imageList1.Images.SetKeyName(4, "WorkspaceUnread.bmp");
			this.imageList1.Images.SetKeyName(5, "MemberFolder.bmp");
			this.imageList1.Images.SetKeyName(6, "Member.bmp");
			this.imageList1.Images.SetKeyName(7, "MemberNew.bmp");
			this.imageList1.Images.SetKeyName(8, "Delete.bmp");
			this.imageList1.Images.SetKeyName(9, "Share.bmp");
			this.imageList1.Images.SetKeyName(10, "Template.bmp");
			this.imageList1.Images.SetKeyName(11, "TemplateNew.bmp");
			this.imageList1.Images.SetKeyName(12, "ImportPeople.bmp");
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.treeViewMemberPool);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(423, 237);
			// 
			// treeViewMemberPool
			// 
			this.treeViewMemberPool.HideSelection = false;
			this.treeViewMemberPool.ImageIndex = 0;
			this.treeViewMemberPool.ImageList = this.imageList1;
			this.treeViewMemberPool.Location = new System.Drawing.Point(26, 28);
			this.treeViewMemberPool.Name = "treeViewMemberPool";
			this.treeViewMemberPool.SelectedImageIndex = 0;
			this.treeViewMemberPool.Size = new System.Drawing.Size(370, 183);
			this.treeViewMemberPool.TabIndex = 6;
			this.treeViewMemberPool.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMemberPool_AfterSelect);
			this.treeViewMemberPool.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewMemberPool_BeforeSelect);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.banner1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(534, 60);
			this.panel1.TabIndex = 0;
			// 
			// banner1
			// 
			this.banner1.AutoSize = true;
			this.banner1.BackColor = System.Drawing.Color.White;
			this.banner1.DisplayText = "Resources and Members Explained";
			this.banner1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.banner1.Location = new System.Drawing.Point(0, 0);
			this.banner1.Name = "banner1";
			this.banner1.Size = new System.Drawing.Size(534, 60);
			this.banner1.TabIndex = 0;
			this.banner1.TabStop = false;
			this.banner1.URI = new System.Uri("http://www.vendor.example/support/ResourcesAndMembersExplained.html", System.UriKind.Absolute);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(53, 86);
			this.label1.MaximumSize = new System.Drawing.Size(200, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(177, 15);
			this.label1.TabIndex = 1;
			this.label1.Text = "Current Resource Display Name";
			// 
			// textBoxResourceDisplayName
			// 
			this.textBoxResourceDisplayName.Location = new System.Drawing.Point(56, 104);
			this.textBoxResourceDisplayName.Name = "textBoxResourceDisplayName";
			this.textBoxResourceDisplayName.ReadOnly = true;
			this.textBoxResourceDisplayName.Size = new System.Drawing.Size(425, 23);
			this.textBoxResourceDisplayName.TabIndex = 0;
			this.textBoxResourceDisplayName.Tag = null;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(445, 487);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 24);
			this.buttonCancel.TabIndex = 8;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonOK.Location = new System.Drawing.Point(364, 487);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 24);
			this.buttonOK.TabIndex = 7;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// checkBoxResourceIsAMember
			// 
			this.checkBoxResourceIsAMember.AutoSize = true;
			this.checkBoxResourceIsAMember.Location = new System.Drawing.Point(56, 170);
			this.checkBoxResourceIsAMember.Name = "checkBoxResourceIsAMember";
			this.checkBoxResourceIsAMember.Size = new System.Drawing.Size(143, 19);
			this.checkBoxResourceIsAMember.TabIndex = 1;
			this.checkBoxResourceIsAMember.Text = "Resource is a Member";
			this.checkBoxResourceIsAMember.UseVisualStyleBackColor = true;
			this.checkBoxResourceIsAMember.CheckedChanged += new System.EventHandler(this.checkBoxResourceIsAMember_CheckChanged);
			// 
			// ultraTabControl1
			// 
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
			this.ultraTabControl1.Enabled = false;
			this.ultraTabControl1.Location = new System.Drawing.Point(56, 195);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.ultraTabControl1.Size = new System.Drawing.Size(425, 262);
			this.ultraTabControl1.TabIndex = 7;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Manual";
			ultraTab2.TabPage = this.ultraTabPageControl3;
			ultraTab2.Text = "Members";
			ultraTab3.TabPage = this.ultraTabPageControl2;
			ultraTab3.Text = "Pool";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
			this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(423, 237);
			// 
			// ResourcesAndMembers
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(534, 523);
			this.Controls.Add(this.ultraTabControl1);
			this.Controls.Add(this.checkBoxResourceIsAMember);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.textBoxResourceDisplayName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ResourcesAndMembers";
			this.Text = "Resources and Members";
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericEditHourlyRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxServerURL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxEmailAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDisplayName)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBoxResourceDisplayName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();		
		}
		#endregion
		#endregion
	}
}
