namespace BelteVel.Forms
{
    partial class ResourceFilters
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceFilters));
            this.banner1 = new FenvoVan.Banner();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxAddMembersAsResources = new System.Windows.Forms.CheckBox();
            this.groupBoxStartsWith = new System.Windows.Forms.GroupBox();
            this.flexGridStartsWith = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.buttonRemoveStartsWith = new C1.Win.C1Input.C1Button();
            this.buttonAddStartsWith = new C1.Win.C1Input.C1Button();
            this.groupBoxEndsWith = new System.Windows.Forms.GroupBox();
            this.flexGridEndsWith = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.buttonRemoveEndsWith = new C1.Win.C1Input.C1Button();
            this.buttonAddEndsWith = new C1.Win.C1Input.C1Button();
            this.buttonCancel = new C1.Win.C1Input.C1Button();
            this.buttonOK = new C1.Win.C1Input.C1Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flexGridContains = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.buttonRemoveContains = new C1.Win.C1Input.C1Button();
            this.buttonAddContains = new C1.Win.C1Input.C1Button();
            this.checkBoxSetAsDefault = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.groupBoxStartsWith.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexGridStartsWith)).BeginInit();
            this.groupBoxEndsWith.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexGridEndsWith)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexGridContains)).BeginInit();
            this.SuspendLayout();
            // 
            // banner1
            // 
            this.banner1.AutoSize = true;
            this.banner1.BackColor = System.Drawing.Color.White;
            this.banner1.DisplayText = "Modifying Desktop Resources Filters";
            this.banner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.banner1.Location = new System.Drawing.Point(0, 0);
            this.banner1.Name = "banner1";
            this.banner1.Size = new System.Drawing.Size(489, 61);
            this.banner1.TabIndex = 1;
            this.banner1.URI = new System.Uri("http://www.vendor.example/support/DesktopResourcesFilters.html", System.UriKind.Absolute);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.banner1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(489, 61);
            this.panel1.TabIndex = 2;
            // 
            // checkBoxAddMembersAsResources
            // 
            this.checkBoxAddMembersAsResources.AutoSize = true;
            this.checkBoxAddMembersAsResources.Location = new System.Drawing.Point(66, 89);
            this.checkBoxAddMembersAsResources.Name = "checkBoxAddMembersAsResources";
            this.checkBoxAddMembersAsResources.Size = new System.Drawing.Size(172, 19);
            this.checkBoxAddMembersAsResources.TabIndex = 3;
            this.checkBoxAddMembersAsResources.Text = "Add Members as Resources";
            this.checkBoxAddMembersAsResources.UseVisualStyleBackColor = true;
            this.checkBoxAddMembersAsResources.CheckedChanged += new System.EventHandler(this.checkBoxAddMembersAsResources_CheckedChanged);
            // 
            // groupBoxStartsWith
            // 
            this.groupBoxStartsWith.Controls.Add(this.flexGridStartsWith);
            this.groupBoxStartsWith.Controls.Add(this.buttonRemoveStartsWith);
            this.groupBoxStartsWith.Controls.Add(this.buttonAddStartsWith);
            this.groupBoxStartsWith.Location = new System.Drawing.Point(66, 133);
            this.groupBoxStartsWith.Name = "groupBoxStartsWith";
            this.groupBoxStartsWith.Size = new System.Drawing.Size(397, 118);
            this.groupBoxStartsWith.TabIndex = 4;
            this.groupBoxStartsWith.TabStop = false;
            this.groupBoxStartsWith.Text = "Exclude Server Members Starting With";
            // 
            // flexGridStartsWith
            // 
            this.flexGridStartsWith.ColumnInfo = "1,0,0,0,0,100,Columns:0{AllowDragging:False;AllowResizing:False;Style:\"DataType:System.String;TextAlign:LeftCenter;\";}\t";
            this.flexGridStartsWith.ExtendLastCol = true;
            this.flexGridStartsWith.Location = new System.Drawing.Point(173, 26);
            this.flexGridStartsWith.Name = "flexGridStartsWith";
            this.flexGridStartsWith.Rows.Count = 0;
            this.flexGridStartsWith.Rows.DefaultSize = 20;
            this.flexGridStartsWith.Rows.Fixed = 0;
            this.flexGridStartsWith.Size = new System.Drawing.Size(198, 76);
            this.flexGridStartsWith.StyleInfo = resources.GetString("flexGridStartsWith.StyleInfo");
            this.flexGridStartsWith.TabIndex = 6;
            this.flexGridStartsWith.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.flexGridStartsWith.SelChange += new System.EventHandler(this.flexGridStartsWith_SelChange);
            // 
            // buttonRemoveStartsWith
            // 
            this.buttonRemoveStartsWith.Font = new System.Drawing.Font("Corbel", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoveStartsWith.Location = new System.Drawing.Point(86, 50);
            this.buttonRemoveStartsWith.Name = "buttonRemoveStartsWith";
            this.buttonRemoveStartsWith.Size = new System.Drawing.Size(41, 24);
            this.buttonRemoveStartsWith.TabIndex = 5;
            this.buttonRemoveStartsWith.Text = "-";
            this.buttonRemoveStartsWith.UseVisualStyleBackColor = true;
            this.buttonRemoveStartsWith.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonRemoveStartsWith.Click += new System.EventHandler(this.buttonRemoveStartsWith_Click);
            // 
            // buttonAddStartsWith
            // 
            this.buttonAddStartsWith.Font = new System.Drawing.Font("Corbel", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddStartsWith.Location = new System.Drawing.Point(30, 50);
            this.buttonAddStartsWith.Name = "buttonAddStartsWith";
            this.buttonAddStartsWith.Size = new System.Drawing.Size(41, 24);
            this.buttonAddStartsWith.TabIndex = 5;
            this.buttonAddStartsWith.Text = "+";
            this.buttonAddStartsWith.UseVisualStyleBackColor = true;
            this.buttonAddStartsWith.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonAddStartsWith.Click += new System.EventHandler(this.buttonAddStartsWith_Click);
            // 
            // groupBoxEndsWith
            // 
            this.groupBoxEndsWith.Controls.Add(this.flexGridEndsWith);
            this.groupBoxEndsWith.Controls.Add(this.buttonRemoveEndsWith);
            this.groupBoxEndsWith.Controls.Add(this.buttonAddEndsWith);
            this.groupBoxEndsWith.Location = new System.Drawing.Point(66, 282);
            this.groupBoxEndsWith.Name = "groupBoxEndsWith";
            this.groupBoxEndsWith.Size = new System.Drawing.Size(397, 120);
            this.groupBoxEndsWith.TabIndex = 4;
            this.groupBoxEndsWith.TabStop = false;
            this.groupBoxEndsWith.Text = "Exclude Server Members Ending With";
            // 
            // flexGridEndsWith
            // 
            this.flexGridEndsWith.ColumnInfo = "1,0,0,0,0,100,Columns:0{AllowDragging:False;AllowResizing:False;Style:\"DataType:System.String;TextAlign:LeftCenter;\";}\t";
            this.flexGridEndsWith.ExtendLastCol = true;
            this.flexGridEndsWith.Location = new System.Drawing.Point(173, 25);
            this.flexGridEndsWith.Name = "flexGridEndsWith";
            this.flexGridEndsWith.Rows.Count = 0;
            this.flexGridEndsWith.Rows.DefaultSize = 20;
            this.flexGridEndsWith.Rows.Fixed = 0;
            this.flexGridEndsWith.Size = new System.Drawing.Size(198, 76);
            this.flexGridEndsWith.StyleInfo = resources.GetString("flexGridEndsWith.StyleInfo");
            this.flexGridEndsWith.TabIndex = 6;
            this.flexGridEndsWith.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.flexGridEndsWith.SelChange += new System.EventHandler(this.flexGridEndsWith_SelChange);
            // 
            // buttonRemoveEndsWith
            // 
            this.buttonRemoveEndsWith.Font = new System.Drawing.Font("Corbel", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoveEndsWith.Location = new System.Drawing.Point(86, 50);
            this.buttonRemoveEndsWith.Name = "buttonRemoveEndsWith";
            this.buttonRemoveEndsWith.Size = new System.Drawing.Size(41, 24);
            this.buttonRemoveEndsWith.TabIndex = 5;
            this.buttonRemoveEndsWith.Text = "-";
            this.buttonRemoveEndsWith.UseVisualStyleBackColor = true;
            this.buttonRemoveEndsWith.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonRemoveEndsWith.Click += new System.EventHandler(this.buttonRemoveEndsWith_Click);
            // 
            // buttonAddEndsWith
            // 
            this.buttonAddEndsWith.Font = new System.Drawing.Font("Corbel", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddEndsWith.Location = new System.Drawing.Point(30, 50);
            this.buttonAddEndsWith.Name = "buttonAddEndsWith";
            this.buttonAddEndsWith.Size = new System.Drawing.Size(41, 24);
            this.buttonAddEndsWith.TabIndex = 5;
            this.buttonAddEndsWith.Text = "+";
            this.buttonAddEndsWith.UseVisualStyleBackColor = true;
            this.buttonAddEndsWith.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonAddEndsWith.Click += new System.EventHandler(this.buttonAddEndsWith_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(402, 603);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 24);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(321, 603);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 24);
            this.buttonOK.TabIndex = 5;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flexGridContains);
            this.groupBox1.Controls.Add(this.buttonRemoveContains);
            this.groupBox1.Controls.Add(this.buttonAddContains);
            this.groupBox1.Location = new System.Drawing.Point(66, 439);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(397, 120);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Exclude Server Members Containing";
            // 
            // flexGridContains
            // 
            this.flexGridContains.ColumnInfo = "1,0,0,0,0,100,Columns:0{AllowDragging:False;AllowResizing:False;Style:\"DataType:System.String;TextAlign:LeftCenter;\";}\t";
            this.flexGridContains.ExtendLastCol = true;
            this.flexGridContains.Location = new System.Drawing.Point(173, 26);
            this.flexGridContains.Name = "flexGridContains";
            this.flexGridContains.Rows.Count = 0;
            this.flexGridContains.Rows.DefaultSize = 20;
            this.flexGridContains.Rows.Fixed = 0;
            this.flexGridContains.Size = new System.Drawing.Size(198, 76);
            this.flexGridContains.StyleInfo = resources.GetString("flexGridContains.StyleInfo");
            this.flexGridContains.TabIndex = 6;
            this.flexGridContains.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.flexGridContains.SelChange += new System.EventHandler(this.flexGridContains_SelChange);
            // 
            // buttonRemoveContains
            // 
            this.buttonRemoveContains.Font = new System.Drawing.Font("Corbel", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRemoveContains.Location = new System.Drawing.Point(86, 50);
            this.buttonRemoveContains.Name = "buttonRemoveContains";
            this.buttonRemoveContains.Size = new System.Drawing.Size(41, 24);
            this.buttonRemoveContains.TabIndex = 5;
            this.buttonRemoveContains.Text = "-";
            this.buttonRemoveContains.UseVisualStyleBackColor = true;
            this.buttonRemoveContains.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonRemoveContains.Click += new System.EventHandler(this.buttonRemoveContains_Click);
            // 
            // buttonAddContains
            // 
            this.buttonAddContains.Font = new System.Drawing.Font("Corbel", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAddContains.Location = new System.Drawing.Point(30, 50);
            this.buttonAddContains.Name = "buttonAddContains";
            this.buttonAddContains.Size = new System.Drawing.Size(41, 24);
            this.buttonAddContains.TabIndex = 5;
            this.buttonAddContains.Text = "+";
            this.buttonAddContains.UseVisualStyleBackColor = true;
            this.buttonAddContains.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonAddContains.Click += new System.EventHandler(this.buttonAddContains_Click);
            // 
            // checkBoxSetAsDefault
            // 
            this.checkBoxSetAsDefault.AutoSize = true;
            this.checkBoxSetAsDefault.Location = new System.Drawing.Point(66, 607);
            this.checkBoxSetAsDefault.Name = "checkBoxSetAsDefault";
            this.checkBoxSetAsDefault.Size = new System.Drawing.Size(101, 19);
            this.checkBoxSetAsDefault.TabIndex = 7;
            this.checkBoxSetAsDefault.Text = "Set as Default";
            this.checkBoxSetAsDefault.UseVisualStyleBackColor = true;
            // 
            // ResourceFilters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(489, 639);
            this.Controls.Add(this.checkBoxSetAsDefault);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxEndsWith);
            this.Controls.Add(this.groupBoxStartsWith);
            this.Controls.Add(this.checkBoxAddMembersAsResources);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResourceFilters";
            this.Text = "Desktop Resource Filters";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxStartsWith.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexGridStartsWith)).EndInit();
            this.groupBoxEndsWith.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexGridEndsWith)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexGridContains)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private FenvoVan.Banner banner1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBoxAddMembersAsResources;
        private System.Windows.Forms.GroupBox groupBoxStartsWith;
        private System.Windows.Forms.GroupBox groupBoxEndsWith;
        private C1.Win.C1Input.C1Button buttonRemoveStartsWith;
        private C1.Win.C1Input.C1Button buttonAddStartsWith;
        private C1.Win.C1Input.C1Button buttonCancel;
        private C1.Win.C1Input.C1Button buttonOK;
        private C1.Win.C1Input.C1Button buttonRemoveEndsWith;
        private C1.Win.C1Input.C1Button buttonAddEndsWith;
        private System.Windows.Forms.GroupBox groupBox1;
        private C1.Win.C1Input.C1Button buttonRemoveContains;
        private C1.Win.C1Input.C1Button buttonAddContains;
        private System.Windows.Forms.CheckBox checkBoxSetAsDefault;
        private C1.Win.C1FlexGrid.C1FlexGrid flexGridStartsWith;
        private C1.Win.C1FlexGrid.C1FlexGrid flexGridEndsWith;
        private C1.Win.C1FlexGrid.C1FlexGrid flexGridContains;
    }
}
