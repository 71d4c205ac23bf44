namespace VeldeTra
{
  partial class GridGanttTabs
  {
    private System.ComponentModel.IContainer components = null;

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
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.gridGantt1 = new VeldeTra.GridGantt();
      this.associationTabs1 = new TDINETAssociationTabs.AssociationTabs();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(0, 0);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.splitContainer1.Panel1.Controls.Add(this.gridGantt1);
      this.splitContainer1.Panel2.Controls.Add(this.associationTabs1);
      this.splitContainer1.Size = new System.Drawing.Size(846, 759);
      this.splitContainer1.SplitterDistance = 480;
      this.splitContainer1.SplitterWidth = 5;
      this.splitContainer1.TabIndex = 0;
      // 
      // gridGantt1
      // 
      this.gridGantt1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridGantt1.Location = new System.Drawing.Point(0, 0);
      this.gridGantt1.Name = "gridGantt1";
      this.gridGantt1.Size = new System.Drawing.Size(846, 480);
      this.gridGantt1.TabIndex = 0;
      // 
      // associationTabs1
      // 
      this.associationTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.associationTabs1.Location = new System.Drawing.Point(0, 0);
      this.associationTabs1.Name = "associationTabs1";
      this.associationTabs1.Size = new System.Drawing.Size(846, 274);
      this.associationTabs1.TabIndex = 0;
      // 
      // GridGanttTabs
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.splitContainer1);
      this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "GridGanttTabs";
      this.Size = new System.Drawing.Size(846, 759);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.SplitContainer splitContainer1;
    private VeldeTra.GridGantt gridGantt1;
    private TDINETAssociationTabs.AssociationTabs associationTabs1;
  }
}
