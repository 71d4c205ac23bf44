namespace TelnoRa
{
    partial class ContentView
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listView1;
        private C1.Win.C1Command.C1ToolBar c1ToolBar1;
        private C1.Win.C1Command.C1CommandHolder c1CommandHolder1;
        private C1.Win.C1Command.C1Command commandAdd;
        private C1.Win.C1Command.C1Command commandUpdate;
        private C1.Win.C1Command.C1Command commandRemove;
        private C1.Win.C1Command.C1Command commandConfigure;
        private C1.Win.C1Command.C1CommandLink c1CommandLink1;
        private C1.Win.C1Command.C1CommandLink c1CommandLink2;
        private C1.Win.C1Command.C1CommandLink c1CommandLink3;
        private C1.Win.C1Command.C1CommandLink c1CommandLink4;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.c1ToolBar1 = new C1.Win.C1Command.C1ToolBar();
            this.c1CommandHolder1 = new C1.Win.C1Command.C1CommandHolder();
            this.commandAdd = new C1.Win.C1Command.C1Command();
            this.commandUpdate = new C1.Win.C1Command.C1Command();
            this.commandRemove = new C1.Win.C1Command.C1Command();
            this.commandConfigure = new C1.Win.C1Command.C1Command();
            this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink4 = new C1.Win.C1Command.C1CommandLink();
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).BeginInit();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.AllowDrop = true;
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.BackColor = System.Drawing.Color.Ivory;
            this.listView1.Location = new System.Drawing.Point(41, 3);
            this.listView1.Name = "listView1";
            this.listView1.OwnerDraw = true;
            this.listView1.Size = new System.Drawing.Size(352, 209);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.OnDrawItem);
            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
            this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
            this.listView1.DragLeave += new System.EventHandler(this.OnDragLeave);
            this.listView1.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
            this.listView1.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.OnDrawSubItem);
            // 
            // c1ToolBar1
            // 
            this.c1ToolBar1.AccessibleName = "Tool Bar";
            this.c1ToolBar1.AutoSize = false;
            this.c1ToolBar1.CommandHolder = this.c1CommandHolder1;
            this.c1ToolBar1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink1,
            this.c1CommandLink2,
            this.c1CommandLink3,
            this.c1CommandLink4});
            this.c1ToolBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.c1ToolBar1.Horizontal = false;
            this.c1ToolBar1.Location = new System.Drawing.Point(0, 0);
            this.c1ToolBar1.MinButtonSize = 32;
            this.c1ToolBar1.Movable = false;
            this.c1ToolBar1.Name = "c1ToolBar1";
            this.c1ToolBar1.Size = new System.Drawing.Size(35, 212);
            this.c1ToolBar1.Text = "c1ToolBar1";
            this.c1ToolBar1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.c1ToolBar1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandHolder1
            // 
            this.c1CommandHolder1.Commands.Add(this.commandAdd);
            this.c1CommandHolder1.Commands.Add(this.commandUpdate);
            this.c1CommandHolder1.Commands.Add(this.commandRemove);
            this.c1CommandHolder1.Commands.Add(this.commandConfigure);
            this.c1CommandHolder1.Owner = this;
            // 
            // commandAdd
            // 
            this.commandAdd.Enabled = false;
            this.commandAdd.Name = "commandAdd";
            this.commandAdd.Text = "Add";
            // 
            // commandUpdate
            // 
            this.commandUpdate.Enabled = false;
            this.commandUpdate.Name = "commandUpdate";
            this.commandUpdate.Text = "Update";
            // 
            // commandRemove
            // 
            this.commandRemove.Enabled = false;
            this.commandRemove.Name = "commandRemove";
            this.commandRemove.Text = "Remove";
            // 
            // commandConfigure
            // 
            this.commandConfigure.Enabled = false;
            this.commandConfigure.Name = "commandConfigure";
            this.commandConfigure.Text = "Configure";
            this.commandConfigure.Click += new C1.Win.C1Command.ClickEventHandler(this.commandConfigure_Click);
            // 
            // c1CommandLink1
            // 
            this.c1CommandLink1.Command = this.commandAdd;
            // 
            // c1CommandLink2
            // 
            this.c1CommandLink2.Command = this.commandUpdate;
            this.c1CommandLink2.SortOrder = 1;
            // 
            // c1CommandLink3
            // 
            this.c1CommandLink3.Command = this.commandRemove;
            this.c1CommandLink3.Delimiter = true;
            this.c1CommandLink3.SortOrder = 2;
            // 
            // c1CommandLink4
            // 
            this.c1CommandLink4.Command = this.commandConfigure;
            this.c1CommandLink4.Delimiter = true;
            this.c1CommandLink4.SortOrder = 3;
            // 
            // ContentView
            // 
            this.BackColor = System.Drawing.Color.Ivory;
            this.Controls.Add(this.c1ToolBar1);
            this.Controls.Add(this.listView1);
            this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ContentView";
            this.Size = new System.Drawing.Size(396, 212);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnLayout);
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
