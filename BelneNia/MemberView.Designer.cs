namespace BelneNia
{
    partial class MemberView
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemberView));
            this.grid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.c1ToolBar1 = new C1.Win.C1Command.C1ToolBar();
            this.c1CommandHolder1 = new C1.Win.C1Command.C1CommandHolder();
            this.commandAddDomainMemberToWorkspace = new C1.Win.C1Command.C1Command();
            this.commandAddWorkspaceMemberToDomain = new C1.Win.C1Command.C1Command();
            this.commandNewResource = new C1.Win.C1Command.C1Command();
            this.commandResourceToMember = new C1.Win.C1Command.C1Command();
            this.commandRemove = new C1.Win.C1Command.C1Command();
            this.commandInvite = new C1.Win.C1Command.C1Command();
            this.commandMerge = new C1.Win.C1Command.C1Command();
            this.commandConfigure = new C1.Win.C1Command.C1Command();
            this.commandPrint = new C1.Win.C1Command.C1Command();
            this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink7 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink4 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink5 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink8 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink6 = new C1.Win.C1Command.C1CommandLink();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.BackColor = System.Drawing.Color.Ivory;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grid.Location = new System.Drawing.Point(41, 3);
            this.grid.Name = "grid";
            this.grid.Rows.Count = 1;
            this.grid.Rows.DefaultSize = 20;
            this.grid.Rows.MinSize = 1;
            this.grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grid.Size = new System.Drawing.Size(490, 280);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 0;
            this.grid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.grid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_AfterEdit);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            this.grid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_BeforeEdit);
            this.grid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterSelChange);
            // 
            // c1ToolBar1
            // 
            this.c1ToolBar1.AccessibleName = "Tool Bar";
            this.c1ToolBar1.AutoSize = false;
            this.c1ToolBar1.ButtonWidth = 32;
            this.c1ToolBar1.CommandHolder = this.c1CommandHolder1;
            this.c1ToolBar1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink1,
            this.c1CommandLink2,
            this.c1CommandLink7,
            this.c1CommandLink4,
            this.c1CommandLink5,
            this.c1CommandLink3,
            this.c1CommandLink8,
            this.c1CommandLink6});
            this.c1ToolBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.c1ToolBar1.Horizontal = false;
            this.c1ToolBar1.Location = new System.Drawing.Point(0, 0);
            this.c1ToolBar1.MinButtonSize = 32;
            this.c1ToolBar1.Movable = false;
            this.c1ToolBar1.Name = "c1ToolBar1";
            this.c1ToolBar1.Size = new System.Drawing.Size(35, 286);
            this.c1ToolBar1.Text = "c1ToolBar1";
            this.c1ToolBar1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.c1ToolBar1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandHolder1
            // 
            this.c1CommandHolder1.Commands.Add(this.commandAddDomainMemberToWorkspace);
            this.c1CommandHolder1.Commands.Add(this.commandAddWorkspaceMemberToDomain);
            this.c1CommandHolder1.Commands.Add(this.commandNewResource);
            this.c1CommandHolder1.Commands.Add(this.commandResourceToMember);
            this.c1CommandHolder1.Commands.Add(this.commandRemove);
            this.c1CommandHolder1.Commands.Add(this.commandInvite);
            this.c1CommandHolder1.Commands.Add(this.commandMerge);
            this.c1CommandHolder1.Commands.Add(this.commandConfigure);
            this.c1CommandHolder1.Commands.Add(this.commandPrint);
            this.c1CommandHolder1.Owner = this;
            // 
            // commandAddDomainMemberToWorkspace
            // 
            this.commandAddDomainMemberToWorkspace.Enabled = false;
            this.commandAddDomainMemberToWorkspace.Name = "commandAddDomainMemberToWorkspace";
            this.commandAddDomainMemberToWorkspace.ToolTipText = "Add a member from the People pool";
            this.commandAddDomainMemberToWorkspace.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAddDomainMemberToWorkspace_Click);
            // 
            // commandAddWorkspaceMemberToDomain
            // 
            this.commandAddWorkspaceMemberToDomain.Enabled = false;
            this.commandAddWorkspaceMemberToDomain.Name = "commandAddWorkspaceMemberToDomain";
            this.commandAddWorkspaceMemberToDomain.ToolTipText = "Add a resource to the People pool";
            this.commandAddWorkspaceMemberToDomain.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAddWorkspaceMemberToDomain_Click);
            // 
            // commandNewResource
            // 
            this.commandNewResource.Enabled = false;
            this.commandNewResource.Name = "commandNewResource";
            this.commandNewResource.ToolTipText = "Create a new Resource";
            this.commandNewResource.Click += new C1.Win.C1Command.ClickEventHandler(this.commandNewResource_Click);
            // 
            // commandResourceToMember
            // 
            this.commandResourceToMember.Name = "commandResourceToMember";
            this.commandResourceToMember.ToolTipText = "Turn the currently selected resource into a person";
            // 
            // commandRemove
            // 
            this.commandRemove.Enabled = false;
            this.commandRemove.Name = "commandRemove";
            this.commandRemove.ToolTipText = "Remove the current member or resource from the workspace";
            this.commandRemove.Click += new C1.Win.C1Command.ClickEventHandler(this.commandRemove_Click);
            // 
            // commandInvite
            // 
            this.commandInvite.Enabled = false;
            this.commandInvite.Name = "commandInvite";
            this.commandInvite.ToolTipText = "Invite members to the workspace";
            this.commandInvite.Click += new C1.Win.C1Command.ClickEventHandler(this.commandInvite_Click);
            // 
            // commandMerge
            // 
            this.commandMerge.Enabled = false;
            this.commandMerge.Name = "commandMerge";
            this.commandMerge.ToolTipText = "Merge two resources";
            this.commandMerge.Click += new C1.Win.C1Command.ClickEventHandler(this.commandMerge_Click);
            // 
            // commandConfigure
            // 
            this.commandConfigure.Name = "commandConfigure";
            this.commandConfigure.Text = "Configure";
            this.commandConfigure.Click += new C1.Win.C1Command.ClickEventHandler(this.commandConfigure_Click);
            // 
            // commandPrint
            // 
            this.commandPrint.Name = "commandPrint";
            this.commandPrint.Text = "Print";
            this.commandPrint.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPrint_Click);
            // 
            // c1CommandLink1
            // 
            this.c1CommandLink1.Command = this.commandAddDomainMemberToWorkspace;
            // 
            // c1CommandLink2
            // 
            this.c1CommandLink2.Command = this.commandAddWorkspaceMemberToDomain;
            this.c1CommandLink2.SortOrder = 1;
            // 
            // c1CommandLink7
            // 
            this.c1CommandLink7.Command = this.commandNewResource;
            this.c1CommandLink7.SortOrder = 2;
            // 
            // c1CommandLink4
            // 
            this.c1CommandLink4.Command = this.commandInvite;
            this.c1CommandLink4.SortOrder = 3;
            // 
            // c1CommandLink5
            // 
            this.c1CommandLink5.Command = this.commandRemove;
            this.c1CommandLink5.Delimiter = true;
            this.c1CommandLink5.SortOrder = 4;
            // 
            // c1CommandLink3
            // 
            this.c1CommandLink3.Command = this.commandMerge;
            this.c1CommandLink3.Delimiter = true;
            this.c1CommandLink3.SortOrder = 5;
            // 
            // c1CommandLink8
            // 
            this.c1CommandLink8.Command = this.commandPrint;
            this.c1CommandLink8.SortOrder = 6;
            // 
            // c1CommandLink6
            // 
            this.c1CommandLink6.Command = this.commandConfigure;
            this.c1CommandLink6.Delimiter = true;
            this.c1CommandLink6.SortOrder = 7;
            this.c1CommandLink6.ToolTipText = "Configure the display strings of Members control";
            // 
            // MemberView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Controls.Add(this.c1ToolBar1);
            this.Controls.Add(this.grid);
            this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MemberView";
            this.Size = new System.Drawing.Size(534, 286);
            this.Load += new System.EventHandler(this.MemberView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid grid;
        private C1.Win.C1Command.C1ToolBar c1ToolBar1;
        private C1.Win.C1Command.C1CommandHolder c1CommandHolder1;
        private C1.Win.C1Command.C1Command commandAddDomainMemberToWorkspace;
        private C1.Win.C1Command.C1Command commandAddWorkspaceMemberToDomain;
        private C1.Win.C1Command.C1Command commandInvite;
        private C1.Win.C1Command.C1Command commandMerge;
        private C1.Win.C1Command.C1CommandLink c1CommandLink1;
        private C1.Win.C1Command.C1CommandLink c1CommandLink2;
        private C1.Win.C1Command.C1CommandLink c1CommandLink3;
        private C1.Win.C1Command.C1CommandLink c1CommandLink4;
        private C1.Win.C1Command.C1Command commandRemove;
        private C1.Win.C1Command.C1CommandLink c1CommandLink5;
        private C1.Win.C1Command.C1Command commandConfigure;
        private C1.Win.C1Command.C1CommandLink c1CommandLink6;
        private C1.Win.C1Command.C1Command commandNewResource;
        private C1.Win.C1Command.C1CommandLink c1CommandLink7;
        private C1.Win.C1Command.C1Command commandResourceToMember;
        private C1.Win.C1Command.C1Command commandPrint;
        private C1.Win.C1Command.C1CommandLink c1CommandLink8;
    }
}
