/*
 * Shows a dialog where the user renames and hides or shows the columns of another C1FlexGrid and
 * writes the choices back to that grid and to the project configuration. The constructor fills a
 * tree grid with one row per ColumnInfo, and each row's UserData holds either the ColumnInfo or a
 * string key that marks a master or group row. Unless NoGroups is set, checking a master or group
 * row cascades the Visible value to the rows it covers. Edits stay in the dialog's grid until OK
 * runs saveConfiguration, which copies each row's name and visibility to the matching column of
 * the incoming grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using FenvoVan;
using MeldaNo;

namespace BelteVel.Forms {
	/// <summary>
	/// This form allows the user to rename columns and to change their visibility.
	/// </summary>
	public class RenameReorderColumns : System.Windows.Forms.Form {
		#region Control Declarations
		private C1.Win.C1FlexGrid.C1FlexGrid grid;
		private System.Windows.Forms.Panel panelHeader;
		private Banner tdBanner1;
		private System.Windows.Forms.Panel panelFooter;
		private C1.Win.C1Input.C1Button buttonCancel;
		private C1.Win.C1Input.C1Button buttonOK;
		private System.Windows.Forms.Panel panelFill;
		private System.ComponentModel.Container components;
		private C1.Win.C1Input.C1Button buttonReset;
		#endregion Control Declarations

		#region INTERNAL MEMBERS  ..........................................
		/// <summary>
		/// The column descriptions passed in; their order decides the row order, and the group
		/// logic relies on it.
		/// </summary>
		private List<ColumnInfo> mColumnInfos;
		/// <summary>
		/// The grid whose columns are being edited; it is only read while rows are built and only
		/// written in saveConfiguration.
		/// </summary>
		private C1FlexGrid mGrid;
		#endregion INTERNAL MEMBERS  .......................................

		#region Constants
		private const string cGroup = "Group";
		private const string cColVisible = "Visible";
		private const string cColDisplayName = "DisplayName";

		/// <summary>
		/// With groups on, these three master rows are added first, right after the designer's
		/// single starting row, so they land at rows 1, 2 and 3 as the index constants below
		/// expect.
		/// </summary>
		private const string cRowEstimate = "Estimate"; 
		private const string cRowActual = "Actual";
		private const string cRowVariance = "Variance";
		private const int cRowEstimateIndex = 1; 
		private const int cRowActualIndex = 2;
		private const int cRowVarianceIndex = 3;
		#endregion

		#region Private constants  ......................................
		private const int TDCNMaxLength = 128;
		private char[] mBadChars = { (char) 93, (char) 91, (char) 44, (char) 59, (char) 60, (char) 62 };
		private string mBadCharString = "']', '[', ',', ';', '<', '>'";
		private string mCurrentSelectionName = "";
		/// <summary>
		/// Row index to select once the grid is filled, or -1 for none; the add methods set it when
		/// a column's name matches mCurrentSelectionName.
		/// </summary>
		private int mToSelect = -1;
		#endregion

		#region Properties  .............................................
		public string CurrentSelectionName {
			get {return mCurrentSelectionName;}
			set {mCurrentSelectionName = value;}
		}

		public bool NoGroups {
			get {return mNoGroups;}
			set {mNoGroups = value;}
		}

		private bool mNoGroups;
		#endregion

		#region Constructors............................................
		public RenameReorderColumns(C1FlexGrid incomingGrid, List<ColumnInfo> columnInfos, string currentSelectionName, bool noGroups) {
			InitializeComponent();
			this.Icon = FenvoVan.CommonImages.ActiveIcon;
			// Runs before the rows are built; it sets captions on the Visible and DisplayName
			// columns, which come from the designer's column resource.
			this.InitializeConfiguration();
			mGrid = incomingGrid;
			mColumnInfos = columnInfos;
			mCurrentSelectionName = currentSelectionName;
			mNoGroups = noGroups;

			// Must run before the selection block, because it is what sets mToSelect.
			this.initColumns(mColumnInfos);

			if (mToSelect != -1) {
				C1.Win.C1FlexGrid.Row selectRow = this.grid.Rows[mToSelect];
				// Group rows start collapsed, so a selected sub-row would stay hidden unless its
				// parent is expanded; the loop walks upward past level-1 rows to reach that
				// parent.
				if (selectRow.IsNode) {
					// Make sure we're not coming down to a group level, if so
					// back up
					while (selectRow.Node.Level == 1) {
						selectRow = this.grid.Rows[selectRow.Index - 1];
					}
					if (selectRow.Node.Collapsed) {
						selectRow.Node.Collapsed = false;
					}
				}
				// Selects column 2, the tree column, of the original target row, not of the parent
				// reached by the loop.
				this.grid.Select(mToSelect, 2, true);
			}
		}
		#endregion

		/// <summary>
		/// Lets the user edit the configured captions of this form.
		/// </summary>
		public void EditConfiguration() {
			List<string> configurationKeys = GaldaBex.UIConfiguration.RenameColumnsKeys;
			
			FenvoVan.Forms.UI.Configuration f = 
				new FenvoVan.Forms.UI.Configuration(configurationKeys);
			// Captions are reapplied only when the user accepts; the dialog is disposed in either
			// case.
			if (f.ShowDialog(this) == DialogResult.OK) {
				this.InitializeConfiguration();
			}
			f.Dispose();
		}

		public void InitializeConfiguration() {
			Logger.EnteringMethod();
			this.buttonOK.Text = GaldaBex.UIConfiguration.OK;
			this.buttonCancel.Text = GaldaBex.UIConfiguration.Cancel;
			this.buttonReset.Text = GaldaBex.UIConfiguration.Reset;
			this.Text = GaldaBex.UIConfiguration.RenameColumnsFormCaption;
			this.tdBanner1.DisplayText = GaldaBex.UIConfiguration.RenameColumnsBannerCaption;
			this.grid.Cols[cColVisible].Caption = GaldaBex.UIConfiguration.RenameColumnsVisible;
			this.grid.Cols[cColDisplayName].Caption = GaldaBex.UIConfiguration.RenameColumnsDisplayName;
			Logger.ExitingMethod();
		}
		
		#region Init Work .................................................
		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Adds a top-level row for an ordinary column; its Visible cell starts from the current
		/// visibility of the same-named column in the incoming grid.
		/// </summary>
		private void addRow(ColumnInfo columnInfo) {
			C1.Win.C1FlexGrid.Row addedRow = grid.Rows.Add();
			addedRow.Height = 20; 
			addedRow.IsNode = true;
			addedRow.Node.Level = 0;
			addedRow.Node.Collapsed = false;
			addedRow[cColVisible] = mGrid.Cols[columnInfo.TDName].Visible;

			// The names "St" and "A" get their display names from dedicated configuration
			// properties, not from GetValue.
			if (columnInfo.TDName == "St") {
				addedRow[cColDisplayName] = GaldaBex.ProjectConfiguration.Status;
			} else if (columnInfo.TDName == "A") {
				addedRow[cColDisplayName] = GaldaBex.ProjectConfiguration.Associations;
			} else {
				addedRow[cColDisplayName] = GaldaBex.ProjectConfiguration.GetValue(columnInfo.TDName);
			}
			addedRow.UserData = columnInfo;

			if (mCurrentSelectionName == columnInfo.TDName) { 
				mToSelect = addedRow.Index;
			}
		}

		/// <summary>
		/// Adds a master row; its UserData is the string key, not a ColumnInfo, so
		/// saveConfiguration skips it.
		/// </summary>
		private void addRow(string keyName, bool visible, string displayName) {
			C1.Win.C1FlexGrid.Row addedRow = grid.Rows.Add();
			addedRow.Height = 20; 
			addedRow.IsNode = true;
			addedRow.Node.Level = 0;
			addedRow.Node.Collapsed = false;
			addedRow[cColVisible] = visible;
			addedRow[cColDisplayName] = displayName;
			addedRow.UserData = keyName;
		}

		/// <summary>
		/// Adds a collapsed group header marked with cGroup and, directly under it, a level-1 row
		/// for the column itself. The header starts unchecked, and initColumns later checks it if
		/// its covered rows are all visible.
		/// </summary>
		private void addGroupRow(ColumnInfo columnInfo) {
			C1.Win.C1FlexGrid.Row addedRow = grid.Rows.Add();
			addedRow.IsNode = true;
			addedRow.Node.Level = 0;
			addedRow.Height = 20;
			addedRow[cColVisible] = false;
			addedRow[cColDisplayName] = GaldaBex.ProjectConfiguration.GetDefaultValue(columnInfo.TDName) + " Group";
			addedRow.UserData = cGroup;
			addedRow.Node.Collapsed = true;

			C1.Win.C1FlexGrid.Row subRow = grid.Rows.Add();
			subRow.IsNode = true;
			subRow.Node.Level = 1;
			subRow.Height = 20;
			subRow[cColVisible] = mGrid.Cols[columnInfo.TDName].Visible;
			subRow[cColDisplayName] = GaldaBex.ProjectConfiguration.GetValue(columnInfo.TDName);
			subRow.UserData = columnInfo;

			if (mCurrentSelectionName == columnInfo.TDName) { 
				mToSelect = subRow.Index;
			}
		}

		/// <summary>
		/// Adds a level-1 row that sits under whatever group row came before it in the list.
		/// </summary>
		private void addSubRow (ColumnInfo columnInfo) {
			C1.Win.C1FlexGrid.Row subRow = grid.Rows.Add();
			subRow.IsNode = true;
			subRow.Node.Level = 1;
			subRow.Height = 20;
			subRow[cColVisible] = mGrid.Cols[columnInfo.TDName].Visible;
			subRow[cColDisplayName] = GaldaBex.ProjectConfiguration.GetValue(columnInfo.TDName);
			subRow.UserData = columnInfo;

			if (mCurrentSelectionName == columnInfo.TDName) { 
				mToSelect = subRow.Index;
			}
		}

		private void initColumns(List<ColumnInfo> columnInfos) {
			if (!mNoGroups) {
				addRow(cRowEstimate, false, "Show Estimates");
				addRow(cRowActual, false, "Show Actuals");
				addRow(cRowVariance, false, "Show Variances");
			}
			
			foreach (ColumnInfo columnInfo in columnInfos) {
				if (!mNoGroups) {
					#region Groups
					// A group name produces the header plus one sub-row; estimate, actual and
					// variance columns after it become more sub-rows, so a group is expected to be
					// followed by exactly three such columns.
					if (UIUtilities.IsGroup(columnInfo.TDName)) {
						addGroupRow(columnInfo);
						continue;
					}
					#endregion
					#region Other Group Parts
					if (UIUtilities.IsEstimate(columnInfo.TDName) ||
						UIUtilities.IsActual(columnInfo.TDName) ||
						UIUtilities.IsVariance(columnInfo.TDName)) {
						addSubRow(columnInfo);
						continue;
					}
					#endregion
				}
				#region Everything Else
				addRow(columnInfo);
				#endregion
			}
			
			#region Initialize Estimate, Actual, Variance groups check marks
			// Each group header covers the four rows that follow it: the sub-row added with the
			// group and the next three. It is checked only if all four are visible, so one hidden
			// part leaves it unchecked. If fewer than four rows follow, the index lookups go past
			// the end of the rows.
			foreach (C1.Win.C1FlexGrid.Row r in grid.Rows) {
				String s = r.UserData as String;
				if (s != null && cGroup == s) {
					C1.Win.C1FlexGrid.Row rEstimate = grid.Rows[r.Index +1];
					C1.Win.C1FlexGrid.Row rActual = grid.Rows[r.Index +2];
					C1.Win.C1FlexGrid.Row rVariance = grid.Rows[r.Index +3];
					C1.Win.C1FlexGrid.Row rEVa = grid.Rows[r.Index +4];
					if ((bool) rEstimate[cColVisible] 
						&& (bool) rActual[cColVisible] 
						&& (bool) rVariance[cColVisible]
						&& (bool) rEVa[cColVisible]) {
						r[cColVisible] = true;
					}
					r.Node.Collapsed = true;
				}
			}
			#endregion
		}
		#endregion

		#region Edit Actions .................................................
		private void saveConfiguration () {
			// Master and group rows hold strings in UserData, so the ColumnInfo cast gives null
			// and they are passed over. Only rows backed by a ColumnInfo change the configuration
			// or the incoming grid.
			foreach (C1.Win.C1FlexGrid.Row r in grid.Rows) {
				ColumnInfo ci = r.UserData as ColumnInfo;
				if (ci != null) {
					if (ci.TDName == "U" || ci.TDName == "Member") {
						// Skip because it mucks up locating the column in the inserted 
						// grid element.
					} else {
						string sDisplayName = r[cColDisplayName] as string;
						bool bVisible = (bool) r[cColVisible];
						// A row whose name cell holds no string is left untouched, including its
						// visibility.
						if (sDisplayName != null) {
							GaldaBex.ProjectConfiguration.SetValue(ci.TDName, sDisplayName);
							C1.Win.C1FlexGrid.Column gridCol = mGrid.Cols[ci.TDName];
							gridCol.Caption = sDisplayName;
							gridCol.Visible = bVisible;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns true if the row's name contains any character from mBadChars. A null cell counts
		/// as empty. At most one warning is shown, because the inner break and the hasBadChar check
		/// end both loops. An exception is reported in a message box, and the flag found so far is
		/// returned.
		/// </summary>
		private bool checkBadChars(int rowIndex) {
			C1.Win.C1FlexGrid.Row r = grid.Rows[rowIndex];
			string inputName = (string) r[cColDisplayName] ?? "";
			char[] charArray = inputName.ToCharArray();
			bool hasBadChar = false;

			try {
				foreach (char badChar in mBadChars) {
					foreach (char c in charArray)
						if (c == badChar) { 
							hasBadChar = true;
							string sErrorMessage = string.Format(
								"Column display names cannot contain the character '{0}'", mBadCharString);
							MessageBox.Show(this, sErrorMessage,
								GaldaBex.BaseConfiguration.IntelliGanttDisplayName,
								MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
					if (hasBadChar) {
						break;
					}
				}
			} 
			catch (Exception ex) {
				MessageBox.Show("Exception in RenameColumns.cs.  Ex message: " + ex.Message);
			}
			return hasBadChar;
		}
		#endregion Edit Actions

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RenameReorderColumns));
			this.grid = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.tdBanner1 = new FenvoVan.Banner();
			this.panelFill = new System.Windows.Forms.Panel();
			this.panelFooter = new System.Windows.Forms.Panel();
			this.buttonReset = new C1.Win.C1Input.C1Button();
			this.buttonOK = new C1.Win.C1Input.C1Button();
			this.buttonCancel = new C1.Win.C1Input.C1Button();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.panelHeader.SuspendLayout();
			this.panelFill.SuspendLayout();
			this.panelFooter.SuspendLayout();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.grid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Single;
			this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.ExtendLastCol = true;
			this.grid.Location = new System.Drawing.Point(6, 6);
			this.grid.Name = "grid";
			this.grid.Rows.Count = 1;
			this.grid.Rows.DefaultSize = 20;
			this.grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.grid.Size = new System.Drawing.Size(417, 268);
			this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
			this.grid.TabIndex = 0;
			this.grid.Tree.Column = 2;
			this.grid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
			this.grid.AfterDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.grid_AfterDragRow);
			this.grid.BeforeDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.grid_BeforeDragRow);
			this.grid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_BeforeEdit);
			this.grid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_AfterEdit);
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.tdBanner1);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(429, 56);
			this.panelHeader.TabIndex = 1;
			// 
			// tdBanner1
			// 
			this.tdBanner1.AutoSize = true;
			this.tdBanner1.BackColor = System.Drawing.Color.White;
			this.tdBanner1.DisplayText = "ulText";
			this.tdBanner1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tdBanner1.Location = new System.Drawing.Point(0, 0);
			this.tdBanner1.Name = "tdBanner1";
			this.tdBanner1.Size = new System.Drawing.Size(429, 56);
			this.tdBanner1.TabIndex = 0;
			this.tdBanner1.URI = new System.Uri("http://www.vendor.example/support/RenameColumns.html", System.UriKind.Absolute);
			this.tdBanner1.ConfigurationClicked += new System.EventHandler(this.buttton_ConfigurationClicked);
			// 
			// panelFill
			// 
			this.panelFill.Controls.Add(this.grid);
			this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFill.Location = new System.Drawing.Point(0, 56);
			this.panelFill.Name = "panelFill";
			this.panelFill.Padding = new System.Windows.Forms.Padding(6);
			this.panelFill.Size = new System.Drawing.Size(429, 280);
			this.panelFill.TabIndex = 2;
			// 
			// panelFooter
			// 
			this.panelFooter.Controls.Add(this.buttonReset);
			this.panelFooter.Controls.Add(this.buttonOK);
			this.panelFooter.Controls.Add(this.buttonCancel);
			this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelFooter.Location = new System.Drawing.Point(0, 336);
			this.panelFooter.Name = "panelFooter";
			this.panelFooter.Size = new System.Drawing.Size(429, 48);
			this.panelFooter.TabIndex = 3;
			// 
			// buttonReset
			// 
			this.buttonReset.Location = new System.Drawing.Point(6, 13);
			this.buttonReset.Name = "buttonReset";
			this.buttonReset.Size = new System.Drawing.Size(75, 23);
			this.buttonReset.TabIndex = 1;
			this.buttonReset.Text = "Reset";
			this.buttonReset.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.buttonReset.Visible = false;
			this.buttonReset.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(260, 13);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(348, 13);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// RenameReorderColumns
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(429, 384);
			this.Controls.Add(this.panelFill);
			this.Controls.Add(this.panelFooter);
			this.Controls.Add(this.panelHeader);
			this.Font = new System.Drawing.Font("Corbel", 9.75F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RenameReorderColumns";
			this.ShowInTaskbar = false;
			this.Text = "Rename Columns";
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.panelFill.ResumeLayout(false);
			this.panelFooter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Events ....................................................
		/// <summary>
		/// Saves before closing, so a failure in saveConfiguration leaves the dialog open with no
		/// result set.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e) {
			this.saveConfiguration();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e) {
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		} 
		
		/// <summary>
		/// Sets Visible on every ColumnInfo row that UIUtilities reports as an actual, whether it
		/// is top-level or under a group. The two methods below do the same for estimates and
		/// variances.
		/// </summary>
		private void markActuals (bool isVisible) {
			foreach (C1.Win.C1FlexGrid.Row r in grid.Rows) {
				ColumnInfo ci = r.UserData as ColumnInfo;
				if (ci != null) {
					if (UIUtilities.IsActual(ci.TDName)) {
						r[cColVisible] = isVisible;
					}
				}
			}
		}

		private void markEstimates (bool isVisible) {
			foreach (C1.Win.C1FlexGrid.Row r in grid.Rows) {
				ColumnInfo ci = r.UserData as ColumnInfo;
				if (ci != null) {
					if (UIUtilities.IsEstimate(ci.TDName)) {
						r[cColVisible] = isVisible;
					}
				}
			}
		}

		private void markVariances (bool isVisible) {
			foreach (C1.Win.C1FlexGrid.Row r in grid.Rows) {
				ColumnInfo ci = r.UserData as ColumnInfo;
				if (ci != null) {
					if (UIUtilities.IsVariance(ci.TDName)) {
						r[cColVisible] = isVisible;
					}
				}
			}
		}

		private void grid_AfterEdit(object sender, RowColEventArgs e) {
			// Check this because they could have copy and pasted funny. The forbidden characters
			// are taken out of the name after the warning.
			if (this.checkBadChars(e.Row)) {
				// Removes the offending characters after the warning, so the name that is saved
				// never contains them.
				grid.Rows[e.Row][cColDisplayName] = this.stripBadChars((string) grid.Rows[e.Row][cColDisplayName]);
			}
			Column c = grid.Cols[e.Col];
			C1.Win.C1FlexGrid.Row r = grid.Rows[e.Row];
			if (c.Name == cColVisible) {
				bool visible = (bool) r[cColVisible];
				// Master rows are recognized by position only. For example, checking row 2 runs
				// markActuals(true), which checks every actual column's row.
				if (r.Index ==  cRowActualIndex)  {
					this.markActuals(visible);
				}
				else if (r.Index ==  cRowEstimateIndex) {
					this.markEstimates(visible);
				} 
				else if (r.Index ==  cRowVarianceIndex) {
					this.markVariances(visible);
				} 
				else {
					String s = r.UserData as String;
					if (s != null && cGroup == s) {
						// A group header pushes its new value to rows r.Index+1 through r.Index+4,
						// the same four rows initColumns reads for its starting state.
						for (int i = r.Index + 1; i < (r.Index + 5); i++) {
							C1.Win.C1FlexGrid.Row r2 = grid.Rows[i];
							r2[cColVisible] = visible;
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes every character that appears in mBadChars and keeps all other characters in
		/// order.
		/// </summary>
		private string stripBadChars(string str) {
			foreach (char badChar in mBadChars) {
				str = str.Replace(badChar.ToString(), "");
			}
			return str;
		}

		private void grid_AfterDragRow(object sender, DragRowColEventArgs e) {
		}

		private void buttton_ConfigurationClicked(object sender, System.EventArgs e) {
			this.EditConfiguration();
		}

		/// <summary>
		/// Blocks row dragging, so the row order built in initColumns, which the group and master
		/// index logic relies on, cannot change.
		/// </summary>
		private void grid_BeforeDragRow(object sender, DragRowColEventArgs e) {
			e.Cancel = true;
		}
		#endregion Events

		private void grid_BeforeEdit(object sender, RowColEventArgs e) {
			C1.Win.C1FlexGrid.Row r = grid.Rows[e.Row];
			// Row 0 is the designer's starting row, which holds the headers, so editing it is
			// refused.
			if (r.Index == 0) {
				e.Cancel = true;
			}
		}
	}
}
