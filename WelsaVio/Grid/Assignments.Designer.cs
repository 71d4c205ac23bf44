namespace WelsaVio.Grid
{
  partial class Assignments
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (Assignments));
      this.grid = new C1.Win.C1FlexGrid.C1FlexGrid();
      this.c1ToolBar1 = new C1.Win.C1Command.C1ToolBar();
      this.c1CommandHolder1 = new C1.Win.C1Command.C1CommandHolder();
      this.commandPrint = new C1.Win.C1Command.C1Command();
      this.commandOverbooked = new C1.Win.C1Command.C1Command();
      this.commandConfigure = new C1.Win.C1Command.C1Command();
      this.commandAdd = new C1.Win.C1Command.C1Command();
      this.commandRemove = new C1.Win.C1Command.C1Command();
      this.commandShowAll = new C1.Win.C1Command.C1Command();
      this.c1CommandLink6 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink4 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink5 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).BeginInit();
      this.SuspendLayout();
      // 
      // grid
      // 
      this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                                                               | System.Windows.Forms.AnchorStyles.Left)
                                                              | System.Windows.Forms.AnchorStyles.Right));
      this.grid.BackColor = System.Drawing.Color.Ivory;
      this.grid.ColumnInfo = ((string) (resources.GetObject("grid.ColumnInfo")));
      this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
      this.grid.Location = new System.Drawing.Point(41, 0);
      this.grid.Name = "grid";
      this.grid.Rows.Count = 1;
      this.grid.Rows.DefaultSize = 20;
      this.grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
      this.grid.Size = new System.Drawing.Size(396, 238);
      this.grid.StyleInfo = ((string) (resources.GetObject("grid.StyleInfo")));
      this.grid.TabIndex = 0;
      this.grid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
      this.grid.AfterSelChange +=
        new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterSelChange);
      this.grid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_AfterEdit);
      this.grid.MouseDown +=
        new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
      this.grid.OwnerDrawCell +=
        new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
      this.grid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_BeforeEdit);
      // 
      // c1ToolBar1
      // 
      this.c1ToolBar1.AccessibleName = "Tool Bar";
      this.c1ToolBar1.AutoSize = false;
      this.c1ToolBar1.CommandHolder = this.c1CommandHolder1;
      this.c1ToolBar1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[]
                                              {
                                                this.c1CommandLink6,
                                                this.c1CommandLink4,
                                                this.c1CommandLink5,
                                                this.c1CommandLink2,
                                                this.c1CommandLink1,
                                                this.c1CommandLink3
                                              });
      this.c1ToolBar1.Dock = System.Windows.Forms.DockStyle.Left;
      this.c1ToolBar1.Horizontal = false;
      this.c1ToolBar1.Location = new System.Drawing.Point(0, 0);
      this.c1ToolBar1.MinButtonSize = 32;
      this.c1ToolBar1.Movable = false;
      this.c1ToolBar1.Name = "c1ToolBar1";
      this.c1ToolBar1.Size = new System.Drawing.Size(35, 238);
      this.c1ToolBar1.Text = "c1ToolBar1";
      this.c1ToolBar1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
      this.c1ToolBar1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
      // 
      // c1CommandHolder1
      // 
      this.c1CommandHolder1.Commands.Add(this.commandPrint);
      this.c1CommandHolder1.Commands.Add(this.commandOverbooked);
      this.c1CommandHolder1.Commands.Add(this.commandConfigure);
      this.c1CommandHolder1.Commands.Add(this.commandAdd);
      this.c1CommandHolder1.Commands.Add(this.commandRemove);
      this.c1CommandHolder1.Commands.Add(this.commandShowAll);
      this.c1CommandHolder1.Owner = this;
      // 
      // commandPrint
      // 
      this.commandPrint.Name = "commandPrint";
      this.commandPrint.Text = "Print";
      this.commandPrint.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPrint_Click);
      // 
      // commandOverbooked
      // 
      this.commandOverbooked.Name = "commandOverbooked";
      this.commandOverbooked.Text = "Overbooked";
      this.commandOverbooked.Visible = false;
      this.commandOverbooked.Click +=
        new C1.Win.C1Command.ClickEventHandler(this.commandOverbooked_Click);
      // 
      // commandConfigure
      // 
      this.commandConfigure.Name = "commandConfigure";
      this.commandConfigure.Text = "Configure";
      // 
      // commandAdd
      // 
      this.commandAdd.Name = "commandAdd";
      this.commandAdd.Text = "Add Dependency";
      this.commandAdd.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAdd_Click);
      // 
      // commandRemove
      // 
      this.commandRemove.Name = "commandRemove";
      this.commandRemove.Text = "Remove Dependency";
      this.commandRemove.Click +=
        new C1.Win.C1Command.ClickEventHandler(this.commandRemove_Click);
      // 
      // commandShowAll
      // 
      this.commandShowAll.Name = "commandShowAll";
      this.commandShowAll.Text = "Show All Assignments";
      this.commandShowAll.ToolTipText = "Show all assignments of the current task and its children";
      this.commandShowAll.Click += new C1.Win.C1Command.ClickEventHandler(this.commandShowAll_Click);
      // 
      // c1CommandLink6
      // 
      this.c1CommandLink6.Command = this.commandShowAll;
      // 
      // c1CommandLink4
      // 
      this.c1CommandLink4.Command = this.commandAdd;
      this.c1CommandLink4.SortOrder = 1;
      // 
      // c1CommandLink5
      // 
      this.c1CommandLink5.Command = this.commandRemove;
      this.c1CommandLink5.SortOrder = 2;
      // 
      // c1CommandLink2
      // 
      this.c1CommandLink2.Command = this.commandOverbooked;
      this.c1CommandLink2.SortOrder = 3;
      // 
      // c1CommandLink1
      // 
      this.c1CommandLink1.Command = this.commandPrint;
      this.c1CommandLink1.SortOrder = 4;
      // 
      // c1CommandLink3
      // 
      this.c1CommandLink3.Command = this.commandConfigure;
      this.c1CommandLink3.SortOrder = 5;
      // 
      // Assignments
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Ivory;
      this.Controls.Add(this.c1ToolBar1);
      this.Controls.Add(this.grid);
      this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "Assignments";
      this.Size = new System.Drawing.Size(437, 238);
      ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    #region Internal Members

    private C1.Win.C1FlexGrid.C1FlexGrid grid;

    private C1.Win.C1Command.C1ToolBar c1ToolBar1;
    private C1.Win.C1Command.C1CommandHolder c1CommandHolder1;
    private C1.Win.C1Command.C1Command commandPrint;
    private C1.Win.C1Command.C1Command commandOverbooked;
    private C1.Win.C1Command.C1Command commandConfigure;
    private C1.Win.C1Command.C1CommandLink c1CommandLink1;
    private C1.Win.C1Command.C1CommandLink c1CommandLink2;
    private C1.Win.C1Command.C1CommandLink c1CommandLink3;
    private C1.Win.C1Command.C1Command commandAdd;
    private C1.Win.C1Command.C1CommandLink c1CommandLink5;
    private C1.Win.C1Command.C1CommandLink c1CommandLink4;
    private C1.Win.C1Command.C1Command commandRemove;
    private C1.Win.C1Command.C1Command commandShowAll;
    private C1.Win.C1Command.C1CommandLink c1CommandLink6;

    #endregion
  }
}
