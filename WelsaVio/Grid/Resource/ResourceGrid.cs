/*
 * Hosts a C1FlexGrid that is stretched over this control on each layout and resize, and tracks
 * which grid rows carry paintable items. A row's UserData may hold an IPaintable. After every grid
 * scroll, and from the workspace handlers, identifyVisiblePaintables rebuilds the collection's
 * visible set and tags each item with a vertical position. The scroll handler then raises
 * AfterScroll. TopOffset reports how far the scroll position sits inside a row, using the row
 * height from the current metrics.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using static WelsaVio.Common.Constants.Painting;
using WelsaVio.Common.Painter;
using WelsaVio.Common.Palette;
using DorveNex;

namespace WelsaVio.Grid.Resource
{
	public class ResourceGrid : UserControl
	{

		public event SingleEventHandler AfterScroll;
		private PainterMetrics mCurrentMetrics = new PainterMetrics();

		private PaintableCollection mPaintableCollection = new PaintableCollection();
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		private C1FlexGrid grid;

		#region Ctor
		public ResourceGrid()
		{
			InitializeComponent();
		}
		#endregion

		public PaintableCollection PaintableCollection
		{
			get
			{
				return this.mPaintableCollection;
			}
			set
			{
				this.mPaintableCollection = value;
			}
		}

		public int TopOffset
		{
			get
			{
				if (this.mCurrentMetrics == null)
				{
					return 0;
				}
				// Remainder of the vertical scroll position within one row height: a position of
				// 40 with 17-pixel rows gives 6. C# % keeps the dividend's sign, so a negative
				// position gives a negative offset, and a RowHeight of zero throws
				// DivideByZeroException.
				return grid.ScrollPosition.Y % this.mCurrentMetrics.RowHeight;
			}
		}

		// collect the paintables of all rows that are displayed in the grid
		private void identifyVisiblePaintables()
		{
			// Every item is unmarked and dropped from the visible set first, so items whose rows
			// scrolled away do not linger.
			this.mPaintableCollection.ClearVisibles();
			this.mPaintableCollection.MarkAllPaintables(false);
			if (this.grid.TopRow == -1)
			{
				return;
			}
			int r = this.grid.TopRow;
			// Walks from the top displayed row to the last row, not just to BottomRow, so rows
			// below the view are visited too.
			while (r > 0 && r < this.grid.Rows.Count)
			{
				Row row = this.grid.Rows[r];
				// Rows without UserData are skipped; UserData of any other type makes this cast
				// throw InvalidCastException.
				IPaintable paintable = (IPaintable)row.UserData;
				if (paintable != null)
				{
					if (r < this.grid.TopRow)
					{
						paintable.YAxis = YAxis.Top;
					}
					else
					{
						if (r <= this.grid.BottomRow)
						{
							paintable.YAxis = YAxis.Middle;
						}
						else
						{
							paintable.YAxis = YAxis.Bottom;
						}
					}
					// Hidden rows stay unpaintable; every other visited row joins the visible set,
					// including rows tagged Bottom.
					if (!row.Visible)
					{
						paintable.IsPaintable = false;
					}
					else
					{
						paintable.IsPaintable = true;
						this.mPaintableCollection.AddVisible(paintable);
					}
				}
				r++;
			}
		}

		#region Sizing, Layout, and Other Annoying Stuff
		private void sizeGrid()
		{
			this.grid.Left = 0;
			this.grid.Top = 0;
			// Runs on both layout and size change, so the grid always covers the whole control.
			this.grid.Width = this.Width;
			this.grid.Height = this.Height;
		}

		private void OnLayout(object sender, LayoutEventArgs e)
		{
			this.sizeGrid();
		}

		private void OnMouseEnter(object sender, EventArgs e)
		{
		}

		private void OnMouseHover(object sender, EventArgs e)
		{
		}

		private void OnMouseLeave(object sender, EventArgs e)
		{
		}

		private void OnSizeChanged(object sender, EventArgs e)
		{
			this.sizeGrid();
		}
		#endregion

		#region Event Handlers
		private void OnAddWorkspace(IWorkspace iw)
		{
			this.identifyVisiblePaintables();
		}

		public void OnRemoveWorkspace(IWorkspace iw)
		{
			this.identifyVisiblePaintables();
		}
		#endregion

		#region Event Forwarding
		private void mPaintableCollection_OnAfterPaintableSelected(object sender, IPaintable ip)
		{
			this.Refresh();
		}
		#endregion

		#region Scrolling
		private void fireAfterScroll()
		{
			if (this.AfterScroll != null)
			{
				// The control itself is passed as the argument, not the inner grid.
				this.AfterScroll(this);
			}
		}

		private void grid_AfterScroll(object sender, RangeEventArgs e)
		{
			// The visible set is rebuilt before AfterScroll is raised, so listeners see the rows
			// shown after the scroll.
			this.identifyVisiblePaintables();
			this.fireAfterScroll();
		}

		#endregion 

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grid = new C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.ColumnInfo = "10,1,0,0,0,85,Columns:";
			this.grid.Location = new System.Drawing.Point(31, 29);
			this.grid.Name = "grid";
			this.grid.Rows.DefaultSize = 17;
			this.grid.Size = new System.Drawing.Size(303, 231);
			this.grid.TabIndex = 0;
			this.grid.AfterScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterScroll);
			// 
			// ResourceGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grid);
			this.Name = "ResourceGrid";
			this.Size = new System.Drawing.Size(368, 335);
			this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnLayout);
			this.MouseHover += new System.EventHandler(this.OnMouseHover);
			this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
			this.MouseEnter += new System.EventHandler(this.OnMouseEnter);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
