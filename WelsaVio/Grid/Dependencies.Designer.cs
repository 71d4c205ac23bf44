namespace WelsaVio.Grid
{
    partial class Dependencies
    {
        private System.ComponentModel.IContainer components = null;

        private C1.Win.C1FlexGrid.C1FlexGrid grid;
        private C1.Win.C1Input.C1TextBox textBoxCurrentTask;
        private C1.Win.C1Input.C1Label c1Label1;
        private C1.Win.C1Command.C1ToolBar toolBar;
        private C1.Win.C1Command.C1CommandHolder c1CommandHolder1;
        private C1.Win.C1Command.C1CommandLink c1CommandLink1;
        private C1.Win.C1Command.C1Command commandAdd;
        private C1.Win.C1Command.C1Command commandRemove;
        private C1.Win.C1Command.C1Command commandConfigure;
        private C1.Win.C1Command.C1CommandLink c1CommandLink2;
        private C1.Win.C1Command.C1CommandLink c1CommandLink3;
        private System.Windows.Forms.Panel panelTask;
        private C1.Win.C1Input.C1Button buttonCurrentGoTo;
        private System.Windows.Forms.Panel panelTarget;
        private C1.Win.C1Input.C1TextBox textBoxTargetTask;
        private C1.Win.C1Input.C1Button buttonTargetGoTo;
        private C1.Win.C1Input.C1Label c1Label2;
        private C1.Win.C1Command.C1Command c1Command1;
        private C1.Win.C1Command.C1Command c1Command2;
        private C1.Win.C1Input.C1NumericEdit numericTargetID;
        private C1.Win.C1Command.C1CommandLink c1CommandLink4;
        private C1.Win.C1Command.C1Command commandUpdate;
        private C1.Win.C1Command.C1Command commandPrint;
        private C1.Win.C1Command.C1CommandLink c1CommandLink5;
        private C1.Win.C1Input.C1NumericEdit numericCurrentID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dependencies));
            this.grid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.textBoxCurrentTask = new C1.Win.C1Input.C1TextBox();
            this.c1Label1 = new C1.Win.C1Input.C1Label();
            this.toolBar = new C1.Win.C1Command.C1ToolBar();
            this.c1CommandHolder1 = new C1.Win.C1Command.C1CommandHolder();
            this.commandAdd = new C1.Win.C1Command.C1Command();
            this.commandRemove = new C1.Win.C1Command.C1Command();
            this.commandConfigure = new C1.Win.C1Command.C1Command();
            this.c1Command1 = new C1.Win.C1Command.C1Command();
            this.c1Command2 = new C1.Win.C1Command.C1Command();
            this.commandUpdate = new C1.Win.C1Command.C1Command();
            this.commandPrint = new C1.Win.C1Command.C1Command();
            this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink4 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink5 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
            this.buttonCurrentGoTo = new C1.Win.C1Input.C1Button();
            this.panelTask = new System.Windows.Forms.Panel();
            this.numericCurrentID = new C1.Win.C1Input.C1NumericEdit();
            this.panelTarget = new System.Windows.Forms.Panel();
            this.numericTargetID = new C1.Win.C1Input.C1NumericEdit();
            this.textBoxTargetTask = new C1.Win.C1Input.C1TextBox();
            this.buttonTargetGoTo = new C1.Win.C1Input.C1Button();
            this.c1Label2 = new C1.Win.C1Input.C1Label();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCurrentTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).BeginInit();
            this.panelTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCurrentID)).BeginInit();
            this.panelTarget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTargetID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTargetTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Label2)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.BackColor = System.Drawing.Color.Ivory;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid.Location = new System.Drawing.Point(41, 34);
            this.grid.Name = "grid";
            this.grid.Rows.Count = 1;
            this.grid.Rows.DefaultSize = 20;
            this.grid.Size = new System.Drawing.Size(660, 208);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 2;
            this.grid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.grid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterSelChange);
            this.grid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_AfterEdit);
            this.grid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_BeforeEdit);
            // 
            // textBoxCurrentTask
            // 
            this.textBoxCurrentTask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxCurrentTask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCurrentTask.Enabled = false;
            this.textBoxCurrentTask.Location = new System.Drawing.Point(196, 3);
            this.textBoxCurrentTask.Name = "textBoxCurrentTask";
            this.textBoxCurrentTask.ReadOnly = true;
            this.textBoxCurrentTask.Size = new System.Drawing.Size(464, 21);
            this.textBoxCurrentTask.TabIndex = 1;
            this.textBoxCurrentTask.Tag = null;
            this.textBoxCurrentTask.TextDetached = true;
            this.textBoxCurrentTask.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.textBoxCurrentTask.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // c1Label1
            // 
            this.c1Label1.AutoSize = true;
            this.c1Label1.Location = new System.Drawing.Point(7, 4);
            this.c1Label1.Name = "c1Label1";
            this.c1Label1.Size = new System.Drawing.Size(73, 15);
            this.c1Label1.TabIndex = 2;
            this.c1Label1.Tag = null;
            this.c1Label1.Text = "Current Task";
            this.c1Label1.TextDetached = true;
            // 
            // toolBar
            // 
            this.toolBar.AccessibleName = "Tool Bar";
            this.toolBar.AutoSize = false;
            this.toolBar.CommandHolder = this.c1CommandHolder1;
            this.toolBar.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink1,
            this.c1CommandLink4,
            this.c1CommandLink2,
            this.c1CommandLink5,
            this.c1CommandLink3});
            this.toolBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolBar.Horizontal = false;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.MinButtonSize = 32;
            this.toolBar.Movable = false;
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(35, 274);
            this.toolBar.Text = "c1ToolBar1";
            this.toolBar.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.toolBar.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandHolder1
            // 
            this.c1CommandHolder1.Commands.Add(this.commandAdd);
            this.c1CommandHolder1.Commands.Add(this.commandRemove);
            this.c1CommandHolder1.Commands.Add(this.commandConfigure);
            this.c1CommandHolder1.Commands.Add(this.c1Command1);
            this.c1CommandHolder1.Commands.Add(this.c1Command2);
            this.c1CommandHolder1.Commands.Add(this.commandUpdate);
            this.c1CommandHolder1.Commands.Add(this.commandPrint);
            this.c1CommandHolder1.Owner = this;
            // 
            // commandAdd
            // 
            this.commandAdd.Enabled = false;
            this.commandAdd.Name = "commandAdd";
            this.commandAdd.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAdd_Click);
            // 
            // commandRemove
            // 
            this.commandRemove.Enabled = false;
            this.commandRemove.Name = "commandRemove";
            this.commandRemove.Click += new C1.Win.C1Command.ClickEventHandler(this.commandRemove_Click);
            // 
            // commandConfigure
            // 
            this.commandConfigure.Name = "commandConfigure";
            this.commandConfigure.Click += new C1.Win.C1Command.ClickEventHandler(this.command_ConfigureClick);
            // 
            // c1Command1
            // 
            this.c1Command1.Name = "c1Command1";
            this.c1Command1.Text = "New Command";
            // 
            // c1Command2
            // 
            this.c1Command2.Name = "c1Command2";
            this.c1Command2.Text = "command";
            // 
            // commandUpdate
            // 
            this.commandUpdate.Enabled = false;
            this.commandUpdate.Name = "commandUpdate";
            this.commandUpdate.Text = "Update";
            this.commandUpdate.Click += new C1.Win.C1Command.ClickEventHandler(this.commandUpdate_Click);
            // 
            // commandPrint
            // 
            this.commandPrint.Enabled = false;
            this.commandPrint.Name = "commandPrint";
            this.commandPrint.Text = "Print";
            this.commandPrint.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPrint_Click);
            // 
            // c1CommandLink1
            // 
            this.c1CommandLink1.Command = this.commandAdd;
            this.c1CommandLink1.Text = "New Command";
            // 
            // c1CommandLink4
            // 
            this.c1CommandLink4.Command = this.commandUpdate;
            this.c1CommandLink4.SortOrder = 1;
            // 
            // c1CommandLink2
            // 
            this.c1CommandLink2.Command = this.commandRemove;
            this.c1CommandLink2.Delimiter = true;
            this.c1CommandLink2.SortOrder = 2;
            // 
            // c1CommandLink5
            // 
            this.c1CommandLink5.Command = this.commandPrint;
            this.c1CommandLink5.Delimiter = true;
            this.c1CommandLink5.SortOrder = 3;
            // 
            // c1CommandLink3
            // 
            this.c1CommandLink3.Command = this.commandConfigure;
            this.c1CommandLink3.SortOrder = 4;
            // 
            // buttonCurrentGoTo
            // 
            this.buttonCurrentGoTo.Enabled = false;
            this.buttonCurrentGoTo.Location = new System.Drawing.Point(156, 3);
            this.buttonCurrentGoTo.Name = "buttonCurrentGoTo";
            this.buttonCurrentGoTo.Size = new System.Drawing.Size(34, 21);
            this.buttonCurrentGoTo.TabIndex = 0;
            this.buttonCurrentGoTo.Text = "Go";
            this.buttonCurrentGoTo.UseVisualStyleBackColor = true;
            this.buttonCurrentGoTo.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonCurrentGoTo.Click += new System.EventHandler(this.buttonCurrentGoTo_Click);
            // 
            // panelTask
            // 
            this.panelTask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTask.Controls.Add(this.numericCurrentID);
            this.panelTask.Controls.Add(this.textBoxCurrentTask);
            this.panelTask.Controls.Add(this.buttonCurrentGoTo);
            this.panelTask.Controls.Add(this.c1Label1);
            this.panelTask.Location = new System.Drawing.Point(41, 0);
            this.panelTask.Name = "panelTask";
            this.panelTask.Size = new System.Drawing.Size(663, 28);
            this.panelTask.TabIndex = 6;
            // 
            // numericCurrentID
            // 
            this.numericCurrentID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.numericCurrentID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericCurrentID.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.numericCurrentID.Calculator.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.numericCurrentID.Calculator.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.numericCurrentID.DataType = typeof(int);
            this.numericCurrentID.Location = new System.Drawing.Point(86, 4);
            this.numericCurrentID.Name = "numericCurrentID";
            this.numericCurrentID.ReadOnly = true;
            this.numericCurrentID.Size = new System.Drawing.Size(64, 21);
            this.numericCurrentID.TabIndex = 3;
            this.numericCurrentID.TabStop = false;
            this.numericCurrentID.Tag = null;
            this.numericCurrentID.TrimStart = true;
            this.numericCurrentID.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            this.numericCurrentID.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.numericCurrentID.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // panelTarget
            // 
            this.panelTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTarget.Controls.Add(this.numericTargetID);
            this.panelTarget.Controls.Add(this.textBoxTargetTask);
            this.panelTarget.Controls.Add(this.buttonTargetGoTo);
            this.panelTarget.Controls.Add(this.c1Label2);
            this.panelTarget.Location = new System.Drawing.Point(41, 246);
            this.panelTarget.Name = "panelTarget";
            this.panelTarget.Size = new System.Drawing.Size(663, 28);
            this.panelTarget.TabIndex = 6;
            // 
            // numericTargetID
            // 
            this.numericTargetID.AcceptsEscape = false;
            this.numericTargetID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.numericTargetID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericTargetID.Calculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.numericTargetID.Calculator.VisualStyle = C1.Win.C1Input.VisualStyle.System;
            this.numericTargetID.Calculator.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.numericTargetID.DataType = typeof(int);
            this.numericTargetID.EmptyAsNull = true;
            this.numericTargetID.Location = new System.Drawing.Point(86, 2);
            this.numericTargetID.Name = "numericTargetID";
            this.numericTargetID.Size = new System.Drawing.Size(64, 21);
            this.numericTargetID.TabIndex = 3;
            this.numericTargetID.Tag = null;
            this.numericTargetID.TrimStart = true;
            this.numericTargetID.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.UpDown;
            this.numericTargetID.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.numericTargetID.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.numericTargetID.Parsed += new C1.Win.C1Input.ParseEventHandler(this.numericTargetID_Parsed);
            this.numericTargetID.ValueChanged += new System.EventHandler(this.numericTargetID_ValueChanged);
            // 
            // textBoxTargetTask
            // 
            this.textBoxTargetTask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxTargetTask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxTargetTask.Enabled = false;
            this.textBoxTargetTask.Location = new System.Drawing.Point(196, 2);
            this.textBoxTargetTask.Name = "textBoxTargetTask";
            this.textBoxTargetTask.ReadOnly = true;
            this.textBoxTargetTask.Size = new System.Drawing.Size(464, 21);
            this.textBoxTargetTask.TabIndex = 5;
            this.textBoxTargetTask.Tag = null;
            this.textBoxTargetTask.TextDetached = true;
            this.textBoxTargetTask.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.textBoxTargetTask.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // buttonTargetGoTo
            // 
            this.buttonTargetGoTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonTargetGoTo.Enabled = false;
            this.buttonTargetGoTo.Location = new System.Drawing.Point(156, 2);
            this.buttonTargetGoTo.Name = "buttonTargetGoTo";
            this.buttonTargetGoTo.Size = new System.Drawing.Size(34, 21);
            this.buttonTargetGoTo.TabIndex = 4;
            this.buttonTargetGoTo.Text = "Go";
            this.buttonTargetGoTo.UseVisualStyleBackColor = true;
            this.buttonTargetGoTo.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonTargetGoTo.Click += new System.EventHandler(this.buttonTargetGoTo_Click);
            // 
            // c1Label2
            // 
            this.c1Label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.c1Label2.AutoSize = true;
            this.c1Label2.Location = new System.Drawing.Point(7, 4);
            this.c1Label2.Name = "c1Label2";
            this.c1Label2.Size = new System.Drawing.Size(66, 15);
            this.c1Label2.TabIndex = 2;
            this.c1Label2.Tag = null;
            this.c1Label2.Text = "Target Task";
            this.c1Label2.TextDetached = true;
            // 
            // Dependencies
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Controls.Add(this.panelTarget);
            this.Controls.Add(this.panelTask);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.grid);
            this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Dependencies";
            this.Size = new System.Drawing.Size(707, 274);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxCurrentTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).EndInit();
            this.panelTask.ResumeLayout(false);
            this.panelTask.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericCurrentID)).EndInit();
            this.panelTarget.ResumeLayout(false);
            this.panelTarget.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericTargetID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxTargetTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1Label2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
