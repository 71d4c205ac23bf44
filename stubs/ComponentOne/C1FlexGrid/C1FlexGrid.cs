// Stand-in for ComponentOne C1FlexGrid (namespace C1.Win.C1FlexGrid): a plain Windows Forms grid
// that keeps rows, columns, cell data and the outline, draws them, and raises the selection,
// edit, owner-draw, drag, sort, collapse and scroll events; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Security;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Util.BaseControls;

namespace C1.Win.C1FlexGrid
{
	using GridRow = C1.Win.C1FlexGrid.Row;

	/// <summary>
	/// The grid. New grids have 50 rows and 10 columns, the first of each fixed (headers).
	/// </summary>
	public class C1FlexGrid : Control, ISupportInitialize
	{
		private const int WM_KEYDOWN = 0x100;
		private const int WM_SYSKEYDOWN = 0x104;
		private const int ResizeZone = 3;

		private readonly RowCollection mRows;
		private readonly ColumnCollection mCols;
		private readonly GridTree mTree;
		private readonly CellStyleCollection mStyles;
		private readonly VScrollBar mVScroll;
		private readonly HScrollBar mHScroll;

		private int mRow = -1;
		private int mCol = -1;
		private int mRowSel = -1;
		private int mColSel = -1;
		private Point mScroll;
		private bool mSettingScrollBars;
		private bool mRepaintPending;
		private bool mPrinting;

		// Layout, rebuilt when rows or columns change: positions of shown rows and columns, in
		// their region (fixed at the top/left, or scrollable, starting at 0).
		private bool mLayoutDirty = true;
		private int[] mRowY = new int[0];
		private int[] mRowH = new int[0];
		private int[] mColX = new int[0];
		private int[] mColW = new int[0];
		private readonly List<int> mFixedRows = new List<int>();
		private readonly List<int> mShownRows = new List<int>();
		private readonly List<int> mFixedCols = new List<int>();
		private readonly List<int> mShownCols = new List<int>();
		private int mFixedHeight;
		private int mFixedWidth;
		private int mScrollHeight;
		private int mScrollWidth;
		private int mViewWidth;
		private int mViewHeight;

		// Editing.
		private Control mEditor;
		private int mEditRow = -1;
		private int mEditCol = -1;
		private TextBox mTextEditor;
		private ComboBox mMapEditor;
		private readonly List<object> mMapKeys = new List<object>();

		// Mouse.
		private enum Drag { None, Select, Row, Column, Resize, Header }
		private Drag mDrag;
		private Point mDragStart;
		private int mDragIndex = -1;
		private bool mDragMoved;
		private int mMouseRow = -1;
		private int mMouseCol = -1;
		private SortFlags mLastSort = SortFlags.None;
		private int mLastSortCol = -1;

		public event RowColEventHandler BeforeEdit;
		public event RowColEventHandler StartEdit;
		public event RowColEventHandler AfterEdit;
		public event RangeEventHandler BeforeSelChange;
		public event RangeEventHandler AfterSelChange;
		public event EventHandler SelChange;
		public event RangeEventHandler AfterRowColChange;
		public event RangeEventHandler BeforeScroll;
		public event RangeEventHandler AfterScroll;
		public event OwnerDrawCellEventHandler OwnerDrawCell;
		public event DragRowColEventHandler BeforeDragRow;
		public event DragRowColEventHandler AfterDragRow;
		public event DragRowColEventHandler AfterDragColumn;
		public event SortColEventHandler BeforeSort;
		public event RowColEventHandler AfterCollapse;
		public event BeforeMouseDownEventHandler BeforeDoubleClick;

		/// <summary>
		/// Raised by the vendor's grid when a user deletes rows with AllowDelete, which this
		/// program never turns on; kept for its subscribers.
		/// </summary>
		public event RowColEventHandler BeforeDeleteRow;

		/// <summary>
		/// See BeforeDeleteRow.
		/// </summary>
		public event RowColEventHandler AfterDeleteRow;

		public C1FlexGrid()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
				| ControlStyles.UserPaint | ControlStyles.Selectable, true);
			BackColor = SystemColors.Window;
			mRows = new RowCollection(this, 50);
			mCols = new ColumnCollection(this, 10);
			mTree = new GridTree(this);
			mStyles = new CellStyleCollection(this);
			mRows.DefaultSize = Font.Height + 4;

			mVScroll = new VScrollBar();
			mVScroll.Visible = false;
			mVScroll.Scroll += delegate { if (!mSettingScrollBars) { setScroll(new Point(mScroll.X, -mVScroll.Value)); } };
			mHScroll = new HScrollBar();
			mHScroll.Visible = false;
			mHScroll.Scroll += delegate { if (!mSettingScrollBars) { setScroll(new Point(-mHScroll.Value, mScroll.Y)); } };
			Controls.Add(mVScroll);
			Controls.Add(mHScroll);

			AllowDragging = AllowDraggingEnum.Columns;
			AllowSorting = AllowSortingEnum.Free;
			HighLight = HighLightEnum.Always;
			FocusRect = FocusRectEnum.Light;
		}

		#region Properties

		public RowCollection Rows
		{
			get { return mRows; }
		}

		public ColumnCollection Cols
		{
			get { return mCols; }
		}

		public GridTree Tree
		{
			get { return mTree; }
		}

		public CellStyleCollection Styles
		{
			get { return mStyles; }
		}

		/// <summary>
		/// The cell value of a row and a column Name.
		/// </summary>
		public object this[int row, string colName]
		{
			get { return mRows[row][colName]; }
			set { mRows[row][colName] = value; }
		}

		public AllowDraggingEnum AllowDragging { get; set; }

		public AllowFreezingEnum AllowFreezing { get; set; }

		public AllowSortingEnum AllowSorting { get; set; }

		/// <summary>
		/// BorderStyle is only stored in this stub, and the grid is drawn with no border of its
		/// own. C1FlexGrid draws the border that the property chooses.
		/// </summary>
		public BorderStyleEnum BorderStyle { get; set; }

		public DrawModeEnum DrawMode { get; set; }

		public FocusRectEnum FocusRect { get; set; }

		public HighLightEnum HighLight { get; set; }

		public SelectionModeEnum SelectionMode { get; set; }

		/// <summary>
		/// VisualStyle is only stored here and never affects drawing. C1FlexGrid renders its
		/// headers and selection in the chosen visual style.
		/// </summary>
		public VisualStyle VisualStyle { get; set; }

		private bool mExtendLastCol;

		/// <summary>
		/// Widens the last column to fill the grid.
		/// </summary>
		public bool ExtendLastCol
		{
			get { return mExtendLastCol; }
			set { mExtendLastCol = value; OnLayoutChanged(); }
		}

		/// <summary>
		/// The column layout as the vendor's designer writes it:
		/// "count,fixed,...,Columns:index{Name:"x";Caption:"y";Width:n;Visible:False;...}\t...".
		/// </summary>
		public string ColumnInfo
		{
			// ColumnInfo has only a setter in this stub. In C1FlexGrid it can also be read back,
			// and it then returns the current column layout as text.
			set { parseColumnInfo(value); }
		}

		/// <summary>
		/// The vendor's style sheet text; the stand-in draws with plain system colours.
		/// </summary>
		public string StyleInfo { get; set; }

		/// <summary>
		/// The cursor row (-1 for none).
		/// </summary>
		public int Row
		{
			get { return mRow; }
			set { select(value, mCol, value, mCol, true); }
		}

		/// <summary>
		/// The cursor column (-1 for none).
		/// </summary>
		public int Col
		{
			get { return mCol; }
			set { select(mRow, value, mRow, value, true); }
		}

		/// <summary>
		/// The row at the other end of the selection from Row.
		/// </summary>
		public int RowSel
		{
			// RowSel (and ColSel below) can only be read here. In C1FlexGrid, code can also set
			// them to extend the selection away from the cursor cell.
			get { return mRowSel; }
		}

		public int ColSel
		{
			get { return mColSel; }
		}

		/// <summary>
		/// The selected cells; in Row selection mode they span all scrollable columns.
		/// </summary>
		public CellRange Selection
		{
			get
			{
				if (SelectionMode == SelectionModeEnum.Row && mRow >= 0)
				{
					return new CellRange(mRow, mCols.Fixed, mRowSel, mCols.Count - 1);
				}
				return new CellRange(mRow, mCol, mRowSel, mColSel);
			}
		}

		/// <summary>
		/// The scroll offset in pixels: zero or negative, as for AutoScrollPosition.
		/// </summary>
		public Point ScrollPosition
		{
			get { return mScroll; }
			set { setScroll(value); }
		}

		/// <summary>
		/// The first scrollable row in view, or -1.
		/// </summary>
		public int TopRow
		{
			// TopRow is read-only in this stub. C1FlexGrid also lets code set TopRow, which
			// scrolls that row to the top of the view.
			get
			{
				ensureLayout();
				foreach (int r in mShownRows)
				{
					if (mRowY[r] + mRowH[r] > -mScroll.Y)
					{
						return r;
					}
				}
				return -1;
			}
		}

		/// <summary>
		/// The last scrollable row in view, or -1.
		/// </summary>
		public int BottomRow
		{
			get
			{
				ensureLayout();
				int bottom = -1;
				int limit = -mScroll.Y + mViewHeight - mFixedHeight;
				foreach (int r in mShownRows)
				{
					if (mRowY[r] >= limit)
					{
						break;
					}
					if (mRowY[r] + mRowH[r] > -mScroll.Y)
					{
						bottom = r;
					}
				}
				return bottom;
			}
		}

		/// <summary>
		/// The row under the mouse, or -1.
		/// </summary>
		public int MouseRow
		{
			get { return mMouseRow; }
		}

		public int MouseCol
		{
			get { return mMouseCol; }
		}

		/// <summary>
		/// The control editing a cell, or null when no cell is being edited.
		/// </summary>
		public Control Editor
		{
			get { return mEditor; }
		}

		#endregion

		#region Methods

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// Moves the cursor to a cell and selects it.
		/// </summary>
		public void Select(int row, int col)
		{
			select(row, col, row, col, true);
		}

		/// <summary>
		/// Moves the cursor to a cell; show scrolls it into view.
		/// </summary>
		public void Select(int row, int col, bool show)
		{
			select(row, col, row, col, show);
		}

		/// <summary>
		/// Adds a row and fills it, from the first scrollable column, with the items.
		/// </summary>
		public GridRow AddItem(object[] items)
		{
			GridRow row = mRows.Add();
			for (int i = 0; i < items.Length && mCols.Fixed + i < mCols.Count; i++)
			{
				row.SetData(mCols[mCols.Fixed + i], items[i]);
			}
			return row;
		}

		/// <summary>
		/// Adds a row and fills it with the tab-separated texts of item.
		/// </summary>
		public GridRow AddItem(string item)
		{
			return AddItem((object[])item.Split('\t'));
		}

		public HitTestInfo HitTest(int x, int y)
		{
			return new HitTestInfo(rowAt(y), colAt(x));
		}

		/// <summary>
		/// Sorts the scrollable rows by the values of column col.
		/// </summary>
		public void Sort(SortFlags flags, int col)
		{
			FinishEditing(false);
			Column column = mCols[col];
			bool descending = (flags & SortFlags.Descending) != 0;
			mRows.SortScrollable(delegate(GridRow a, GridRow b)
			{
				int c = compareValues(column, a.GetData(column), b.GetData(column));
				return descending ? -c : c;
			});
		}

		public bool StartEditing()
		{
			return StartEditing(mRow, mCol);
		}

		/// <summary>
		/// Edits a cell: raises BeforeEdit, initializes the column's editor with the cell value,
		/// raises StartEdit and shows the editor over the cell. A true/false cell is toggled at
		/// once instead. Returns whether editing started.
		/// </summary>
		public bool StartEditing(int row, int col)
		{
			if (mEditor != null)
			{
				if (row == mEditRow && col == mEditCol)
				{
					return true;
				}
				FinishEditing(false);
			}
			if (row < mRows.Fixed || row >= mRows.Count || col < mCols.Fixed || col >= mCols.Count)
			{
				return false;
			}
			Column column = mCols[col];
			if (!column.AllowEditing)
			{
				return false;
			}
			if (row != mRow || col != mCol)
			{
				select(row, col, row, col, true);
			}

			RowColEventArgs before = new RowColEventArgs(row, col);
			if (BeforeEdit != null)
			{
				BeforeEdit(this, before);
			}
			if (before.Cancel)
			{
				return false;
			}
			showCell(row, col);

			object value = mRows[row].GetData(column);
			Control editor = column.Editor;
			if (editor == null && (value is bool || column.DataType == typeof(bool)))
			{
				mRows[row].SetData(column, !(value is bool && (bool)value));
				if (AfterEdit != null)
				{
					AfterEdit(this, new RowColEventArgs(row, col));
				}
				return true;
			}

			if (editor == null && column.DataMap != null)
			{
				editor = mapEditor(column, value);
			}
			else if (editor == null)
			{
				editor = textEditor(column, value);
			}
			else if (editor is IC1EmbeddedEditor)
			{
				((IC1EmbeddedEditor)editor).C1EditorInitialize(value, new Hashtable());
			}
			else
			{
				setEditorValue(editor, column, value);
			}

			mEditor = editor;
			mEditRow = row;
			mEditCol = col;
			RowColEventArgs start = new RowColEventArgs(row, col);
			if (StartEdit != null)
			{
				StartEdit(this, start);
			}
			if (start.Cancel)
			{
				mEditor = null;
				return false;
			}

			Rectangle rc = cellBounds(row, col);
			if (editor.Parent != this)
			{
				Controls.Add(editor);
			}
			editor.Bounds = rc;
			if (editor is IC1EmbeddedEditor)
			{
				((IC1EmbeddedEditor)editor).C1EditorUpdateBounds(rc);
			}
			editor.Visible = true;
			editor.BringToFront();
			editor.Leave += onEditorLeave;
			editor.Select();
			if (!editor.ContainsFocus)
			{
				editor.Focus();
			}
			return true;
		}

		/// <summary>
		/// Ends editing and keeps the edited value.
		/// </summary>
		public void FinishEditing()
		{
			FinishEditing(false);
		}

		/// <summary>
		/// Ends editing; cancel discards the edited value. Otherwise the value goes into the cell
		/// and AfterEdit is raised (an IC1EmbeddedEditor whose value is not valid stays open).
		/// </summary>
		public void FinishEditing(bool cancel)
		{
			if (mEditor == null)
			{
				return;
			}
			Control editor = mEditor;
			int row = mEditRow;
			int col = mEditCol;
			object value = null;
			bool store = false;
			if (!cancel)
			{
				IC1EmbeddedEditor embedded = editor as IC1EmbeddedEditor;
				if (embedded != null && !embedded.C1EditorValueIsValid())
				{
					return;
				}
				store = col < mCols.Count && getEditorValue(editor, mCols[col], out value);
			}

			mEditor = null;
			mEditRow = -1;
			mEditCol = -1;
			editor.Leave -= onEditorLeave;
			bool hadFocus = editor.ContainsFocus;
			editor.Visible = false;
			if (hadFocus && CanFocus)
			{
				Focus();
			}

			if (store && row < mRows.Count)
			{
				mRows[row].SetData(mCols[col], value);
				if (AfterEdit != null)
				{
					AfterEdit(this, new RowColEventArgs(row, col));
				}
			}
		}

		/// <summary>
		/// Prints the grid; the flags show a preview, or page setup before printing.
		/// </summary>
		public void PrintGrid(string docName, PrintGridFlags flags)
		{
			using (PrintDocument document = new PrintDocument())
			{
				document.DocumentName = docName;
				List<int> rows = new List<int>();
				int next = 0;
				document.BeginPrint += delegate
				{
					ensureLayout();
					rows.Clear();
					rows.AddRange(mShownRows);
					next = 0;
				};
				document.PrintPage += delegate(object sender, PrintPageEventArgs e)
				{
					next = printPage(e.Graphics, e.MarginBounds, rows, next);
					e.HasMorePages = next < rows.Count;
				};

				if ((flags & PrintGridFlags.ShowPreviewDialog) != 0)
				{
					using (PrintPreviewDialog dialog = new PrintPreviewDialog())
					{
						dialog.Document = document;
						dialog.ShowDialog(FindForm());
					}
				}
				else
				{
					if ((flags & PrintGridFlags.ShowPageSetupDialog) != 0)
					{
						using (PageSetupDialog dialog = new PageSetupDialog())
						{
							dialog.Document = document;
							if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
							{
								return;
							}
						}
					}
					document.Print();
				}
			}
		}

		/// <summary>
		/// Writes the visible rows and columns as an Excel XML spreadsheet (one sheet), cell texts
		/// as shown in the grid.
		/// </summary>
		public void SaveExcel(string fileName, string sheetName, FileFlags flags)
		{
			// Unlike C1FlexGrid, this stub always writes Excel XML spreadsheet text, whatever the
			// file name's extension. It always includes the fixed rows and columns and leaves out
			// rows inside collapsed nodes. Of the flags, it looks only at AsDisplayed. C1FlexGrid
			// writes an actual Excel workbook and leaves out fixed cells unless
			// FileFlags.IncludeFixedCells is given.
			ensureLayout();
			List<int> cols = new List<int>(mFixedCols);
			cols.AddRange(mShownCols);
			List<int> rows = new List<int>(mFixedRows);
			rows.AddRange(mShownRows);

			StringBuilder sb = new StringBuilder();
			sb.Append("<?xml version=\"1.0\"?>\r\n<?mso-application progid=\"Excel.Sheet\"?>\r\n");
			sb.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">\r\n");
			sb.Append("<Worksheet ss:Name=\"").Append(SecurityElement.Escape(sheetName ?? "Sheet1")).Append("\"><Table>\r\n");
			foreach (int r in rows)
			{
				sb.Append("<Row>");
				foreach (int c in cols)
				{
					object value = mRows[r].GetData(mCols[c]);
					bool number = (flags & FileFlags.AsDisplayed) == 0 && value is IConvertible && !(value is string) && !(value is bool)
						&& !(value is DateTime) && mCols[c].DataMap == null;
					string text = number ? Convert.ToString(value, CultureInfo.InvariantCulture) : cellText(r, c);
					sb.Append("<Cell><Data ss:Type=\"").Append(number ? "Number" : "String").Append("\">")
						.Append(SecurityElement.Escape(text)).Append("</Data></Cell>");
				}
				sb.Append("</Row>\r\n");
			}
			sb.Append("</Table></Worksheet>\r\n</Workbook>\r\n");
			File.WriteAllText(fileName, sb.ToString(), Encoding.UTF8);
		}

		#endregion

		#region Change notices from rows and columns

		internal void OnLayoutChanged()
		{
			mLayoutDirty = true;
			Repaint();
		}

		/// <summary>
		/// Invalidates the grid once until it is next painted (cells are written many at a time).
		/// </summary>
		internal void Repaint()
		{
			if (!mRepaintPending)
			{
				mRepaintPending = true;
				Invalidate();
			}
		}

		internal void OnRowsChanged()
		{
			if (mEditor != null && mEditRow >= mRows.Count)
			{
				FinishEditing(true);
			}
			clampSelection(mRows.Count, mRows.Fixed, ref mRow, ref mRowSel);
			placeCursor();
			OnLayoutChanged();
		}

		internal void OnColumnsChanged()
		{
			if (mEditor != null && mEditCol >= mCols.Count)
			{
				FinishEditing(true);
			}
			clampSelection(mCols.Count, mCols.Fixed, ref mCol, ref mColSel);
			placeCursor();
			OnLayoutChanged();
		}

		/// <summary>
		/// A grid with scrollable cells keeps its cursor on one: the first, until a user or the
		/// code moves it.
		/// </summary>
		private void placeCursor()
		{
			if ((mRow < 0 || mCol < 0) && mRows.Count > mRows.Fixed && mCols.Count > mCols.Fixed)
			{
				mRow = mRowSel = Math.Max(mRow, mRows.Fixed);
				mCol = mColSel = Math.Max(mCol, mCols.Fixed);
			}
		}

		/// <summary>
		/// With no scrollable row (column) left, the cursor is on none.
		/// </summary>
		private static void clampSelection(int count, int fixedCount, ref int cursor, ref int sel)
		{
			if (cursor >= count)
			{
				cursor = count > fixedCount ? count - 1 : -1;
			}
			if (sel >= count)
			{
				sel = count > fixedCount ? count - 1 : -1;
			}
		}

		#endregion

		#region Layout

		private void ensureLayout()
		{
			if (!mLayoutDirty)
			{
				return;
			}
			mLayoutDirty = false;

			int rowCount = mRows.Count;
			if (mRowY.Length < rowCount)
			{
				mRowY = new int[rowCount];
				mRowH = new int[rowCount];
			}
			mFixedRows.Clear();
			mShownRows.Clear();
			int y = 0;
			int fixedRows = Math.Min(mRows.Fixed, rowCount);
			for (int i = 0; i < fixedRows; i++)
			{
				GridRow row = mRows[i];
				mRowY[i] = -1;
				if (row.Visible)
				{
					mRowY[i] = y;
					mRowH[i] = row.HeightShown;
					y += mRowH[i];
					mFixedRows.Add(i);
				}
			}
			mFixedHeight = y;
			y = 0;
			int collapsedLevel = -1;
			for (int i = fixedRows; i < rowCount; i++)
			{
				GridRow row = mRows[i];
				mRowY[i] = -1;
				bool hidden = false;
				if (collapsedLevel >= 0)
				{
					if (row.IsNode && row.Level <= collapsedLevel)
					{
						collapsedLevel = -1;
					}
					else
					{
						hidden = true;
					}
				}
				if (!hidden && row.IsNode && row.Collapsed)
				{
					collapsedLevel = row.Level;
				}
				if (!hidden && row.Visible)
				{
					mRowY[i] = y;
					mRowH[i] = row.HeightShown;
					y += mRowH[i];
					mShownRows.Add(i);
				}
			}
			mScrollHeight = y;

			int colCount = mCols.Count;
			if (mColX.Length < colCount)
			{
				mColX = new int[colCount];
				mColW = new int[colCount];
			}
			mFixedCols.Clear();
			mShownCols.Clear();
			int x = 0;
			int fixedCols = Math.Min(mCols.Fixed, colCount);
			for (int i = 0; i < colCount; i++)
			{
				if (i == fixedCols)
				{
					mFixedWidth = x;
					x = 0;
				}
				Column column = mCols[i];
				mColX[i] = -1;
				if (column.Visible)
				{
					mColX[i] = x;
					mColW[i] = Math.Max(0, column.WidthShown);
					x += mColW[i];
					(i < fixedCols ? mFixedCols : mShownCols).Add(i);
				}
			}
			if (fixedCols == colCount)
			{
				mFixedWidth = x;
				x = 0;
			}
			mScrollWidth = x;

			// Scroll bars, where the cells do not fit.
			Size client = ClientSize;
			int vsWidth = SystemInformation.VerticalScrollBarWidth;
			int hsHeight = SystemInformation.HorizontalScrollBarHeight;
			bool needV = mFixedHeight + mScrollHeight > client.Height;
			bool needH = mFixedWidth + mScrollWidth > client.Width - (needV ? vsWidth : 0);
			if (needH && !needV)
			{
				needV = mFixedHeight + mScrollHeight > client.Height - hsHeight;
			}
			mViewWidth = Math.Max(0, client.Width - (needV ? vsWidth : 0));
			mViewHeight = Math.Max(0, client.Height - (needH ? hsHeight : 0));

			if (mExtendLastCol)
			{
				List<int> cols = mShownCols.Count > 0 ? mShownCols : mFixedCols;
				if (cols.Count > 0 && mFixedWidth + mScrollWidth < mViewWidth)
				{
					int last = cols[cols.Count - 1];
					int extra = mViewWidth - mFixedWidth - mScrollWidth;
					mColW[last] += extra;
					if (cols == mShownCols)
					{
						mScrollWidth += extra;
					}
					else
					{
						mFixedWidth += extra;
					}
				}
			}

			mScroll = clampScroll(mScroll);
			mSettingScrollBars = true;
			try
			{
				setBar(mVScroll, needV, new Rectangle(client.Width - vsWidth, 0, vsWidth, mViewHeight),
					mScrollHeight, mViewHeight - mFixedHeight, -mScroll.Y, mRows.DefaultSize);
				setBar(mHScroll, needH, new Rectangle(0, client.Height - hsHeight, mViewWidth, hsHeight),
					mScrollWidth, mViewWidth - mFixedWidth, -mScroll.X, mCols.DefaultSize / 4 + 1);
			}
			finally
			{
				mSettingScrollBars = false;
			}
		}

		private static void setBar(ScrollBar bar, bool needed, Rectangle bounds, int content, int view, int value, int small)
		{
			bar.Visible = needed;
			if (!needed)
			{
				return;
			}
			bar.Bounds = bounds;
			bar.Minimum = 0;
			bar.Maximum = Math.Max(0, content - 1);
			bar.LargeChange = Math.Max(1, view);
			bar.SmallChange = Math.Max(1, small);
			bar.Value = Math.Max(0, Math.Min(value, Math.Max(0, content - view)));
		}

		private Point clampScroll(Point p)
		{
			int maxX = Math.Max(0, mScrollWidth - (mViewWidth - mFixedWidth));
			int maxY = Math.Max(0, mScrollHeight - (mViewHeight - mFixedHeight));
			return new Point(-Math.Max(0, Math.Min(-p.X, maxX)), -Math.Max(0, Math.Min(-p.Y, maxY)));
		}

		private void setScroll(Point p)
		{
			ensureLayout();
			p = clampScroll(p);
			if (p == mScroll)
			{
				return;
			}
			FinishEditing(false);
			CellRange old = viewRange();
			mScroll = p;
			RangeEventArgs e = new RangeEventArgs(old, viewRange());
			if (BeforeScroll != null)
			{
				BeforeScroll(this, e);
			}
			mSettingScrollBars = true;
			try
			{
				if (mVScroll.Visible)
				{
					mVScroll.Value = Math.Min(-mScroll.Y, mVScroll.Maximum);
				}
				if (mHScroll.Visible)
				{
					mHScroll.Value = Math.Min(-mScroll.X, mHScroll.Maximum);
				}
			}
			finally
			{
				mSettingScrollBars = false;
			}
			Invalidate();
			if (AfterScroll != null)
			{
				AfterScroll(this, e);
			}
		}

		private CellRange viewRange()
		{
			int left = -1;
			int right = -1;
			foreach (int c in mShownCols)
			{
				if (mColX[c] + mColW[c] > -mScroll.X && mColX[c] < -mScroll.X + mViewWidth - mFixedWidth)
				{
					if (left == -1)
					{
						left = c;
					}
					right = c;
				}
			}
			return new CellRange(TopRow, left, BottomRow, right);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			mLayoutDirty = true;
			base.OnLayout(levent);
			ensureLayout();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			OnLayoutChanged();
		}

		/// <summary>
		/// The cell's rectangle in client coordinates (empty when the row or column is hidden).
		/// </summary>
		private Rectangle cellBounds(int row, int col)
		{
			ensureLayout();
			if (row < 0 || col < 0 || row >= mRows.Count || col >= mCols.Count || mRowY[row] < 0 || mColX[col] < 0)
			{
				return Rectangle.Empty;
			}
			int y = row < mRows.Fixed ? mRowY[row] : mFixedHeight + mRowY[row] + mScroll.Y;
			int x = col < mCols.Fixed ? mColX[col] : mFixedWidth + mColX[col] + mScroll.X;
			return new Rectangle(x, y, mColW[col], mRowH[row]);
		}

		private int rowAt(int y)
		{
			ensureLayout();
			if (y < 0 || y >= mViewHeight)
			{
				return -1;
			}
			if (y < mFixedHeight)
			{
				foreach (int r in mFixedRows)
				{
					if (y < mRowY[r] + mRowH[r])
					{
						return r;
					}
				}
				return -1;
			}
			int cy = y - mFixedHeight - mScroll.Y;
			int lo = 0;
			int hi = mShownRows.Count - 1;
			while (lo <= hi)
			{
				int mid = (lo + hi) / 2;
				int r = mShownRows[mid];
				if (cy < mRowY[r])
				{
					hi = mid - 1;
				}
				else if (cy >= mRowY[r] + mRowH[r])
				{
					lo = mid + 1;
				}
				else
				{
					return r;
				}
			}
			return -1;
		}

		private int colAt(int x)
		{
			ensureLayout();
			if (x < 0 || x >= mViewWidth)
			{
				return -1;
			}
			if (x < mFixedWidth)
			{
				foreach (int c in mFixedCols)
				{
					if (x < mColX[c] + mColW[c])
					{
						return c;
					}
				}
				return -1;
			}
			int cx = x - mFixedWidth - mScroll.X;
			foreach (int c in mShownCols)
			{
				if (cx >= mColX[c] && cx < mColX[c] + mColW[c])
				{
					return c;
				}
			}
			return -1;
		}

		/// <summary>
		/// Scrolls so the cell is in view.
		/// </summary>
		private void showCell(int row, int col)
		{
			ensureLayout();
			Point p = mScroll;
			if (row >= mRows.Fixed && row < mRows.Count && mRowY[row] >= 0)
			{
				int view = mViewHeight - mFixedHeight;
				if (mRowY[row] < -p.Y)
				{
					p.Y = -mRowY[row];
				}
				else if (mRowY[row] + mRowH[row] > -p.Y + view)
				{
					p.Y = -(mRowY[row] + mRowH[row] - view);
				}
			}
			if (col >= mCols.Fixed && col < mCols.Count && mColX[col] >= 0)
			{
				int view = mViewWidth - mFixedWidth;
				if (mColX[col] < -p.X)
				{
					p.X = -mColX[col];
				}
				else if (mColX[col] + mColW[col] > -p.X + view)
				{
					p.X = -Math.Min(mColX[col], mColX[col] + mColW[col] - view);
				}
			}
			setScroll(p);
		}

		#endregion

		#region Selection

		private void select(int row1, int col1, int row2, int col2, bool show)
		{
			row1 = Math.Min(row1, mRows.Count - 1);
			row2 = Math.Min(row2, mRows.Count - 1);
			col1 = Math.Min(col1, mCols.Count - 1);
			col2 = Math.Min(col2, mCols.Count - 1);
			if (row1 == mRow && col1 == mCol && row2 == mRowSel && col2 == mColSel)
			{
				if (show)
				{
					showCell(row1, col1);
				}
				return;
			}
			if (mEditor != null && (row1 != mEditRow || col1 != mEditCol))
			{
				FinishEditing(false);
			}

			CellRange old = Selection;
			CellRange next = SelectionMode == SelectionModeEnum.Row && row1 >= 0
				? new CellRange(row1, mCols.Fixed, row2, mCols.Count - 1)
				: new CellRange(row1, col1, row2, col2);
			RangeEventArgs before = new RangeEventArgs(old, next);
			if (BeforeSelChange != null)
			{
				BeforeSelChange(this, before);
			}
			if (before.Cancel)
			{
				return;
			}

			bool cursorMoved = row1 != mRow || col1 != mCol;
			mRow = row1;
			mCol = col1;
			mRowSel = row2;
			mColSel = col2;
			if (show)
			{
				showCell(row1, col1);
			}
			Invalidate();

			RangeEventArgs after = new RangeEventArgs(old, Selection);
			if (cursorMoved && AfterRowColChange != null)
			{
				AfterRowColChange(this, after);
			}
			if (AfterSelChange != null)
			{
				AfterSelChange(this, after);
			}
			if (SelChange != null)
			{
				SelChange(this, EventArgs.Empty);
			}
		}

		private bool isSelected(int row, int col)
		{
			if (mRow < 0)
			{
				return false;
			}
			bool inRows = row >= Math.Min(mRow, mRowSel) && row <= Math.Max(mRow, mRowSel);
			if (SelectionMode == SelectionModeEnum.Row)
			{
				return inRows;
			}
			if (mCol < 0)
			{
				return false;
			}
			return inRows && col >= Math.Min(mCol, mColSel) && col <= Math.Max(mCol, mColSel);
		}

		/// <summary>
		/// The next shown row or column from index, step rows/columns on (negative: back).
		/// </summary>
		private static int step(List<int> shown, int index, int delta)
		{
			if (shown.Count == 0)
			{
				return index;
			}
			int pos = shown.IndexOf(index);
			if (pos < 0)
			{
				return shown[0];
			}
			return shown[Math.Max(0, Math.Min(shown.Count - 1, pos + delta))];
		}

		#endregion

		#region Painting

		protected override void OnPaint(PaintEventArgs e)
		{
			mRepaintPending = false;
			base.OnPaint(e);
			ensureLayout();
			paintGrid(e.Graphics, new Rectangle(0, 0, mViewWidth, mViewHeight), mScroll, mShownRows, true);
		}

		/// <summary>
		/// Draws the fixed rows and columns and the given scrollable rows into area, scrolled by
		/// scroll.
		/// </summary>
		private void paintGrid(Graphics g, Rectangle area, Point scroll, List<int> rows, bool screen)
		{
			using (SolidBrush empty = new SolidBrush(mStyles.EmptyArea.BackColor))
			{
				g.FillRectangle(empty, area);
			}
			Rectangle scrollArea = new Rectangle(area.X + mFixedWidth, area.Y + mFixedHeight,
				Math.Max(0, area.Width - mFixedWidth), Math.Max(0, area.Height - mFixedHeight));
			int baseY = area.Y + mFixedHeight + scroll.Y - (rows.Count > 0 && !screen ? mRowY[rows[0]] : 0);

			foreach (int r in rows)
			{
				int y = baseY + mRowY[r];
				if (y + mRowH[r] <= scrollArea.Top)
				{
					continue;
				}
				if (y >= scrollArea.Bottom)
				{
					break;
				}
				foreach (int c in mShownCols)
				{
					paintCell(g, r, c, new Rectangle(area.X + mFixedWidth + mColX[c] + scroll.X, y, mColW[c], mRowH[r]), scrollArea);
				}
				Rectangle left = new Rectangle(area.X, scrollArea.Y, mFixedWidth, scrollArea.Height);
				foreach (int c in mFixedCols)
				{
					paintCell(g, r, c, new Rectangle(area.X + mColX[c], y, mColW[c], mRowH[r]), left);
				}
			}
			foreach (int r in mFixedRows)
			{
				int y = area.Y + mRowY[r];
				Rectangle top = new Rectangle(scrollArea.X, area.Y, scrollArea.Width, mFixedHeight);
				foreach (int c in mShownCols)
				{
					paintCell(g, r, c, new Rectangle(area.X + mFixedWidth + mColX[c] + scroll.X, y, mColW[c], mRowH[r]), top);
				}
				Rectangle corner = new Rectangle(area.X, area.Y, mFixedWidth, mFixedHeight);
				foreach (int c in mFixedCols)
				{
					paintCell(g, r, c, new Rectangle(area.X + mColX[c], y, mColW[c], mRowH[r]), corner);
				}
			}
		}

		private void paintCell(Graphics g, int r, int c, Rectangle rc, Rectangle clip)
		{
			Rectangle visible = Rectangle.Intersect(rc, clip);
			if (visible.Width <= 0 || visible.Height <= 0)
			{
				return;
			}
			GridRow row = mRows[r];
			Column column = mCols[c];
			bool isFixed = r < mRows.Fixed || c < mCols.Fixed;
			object value = row.GetData(column);
			Image image = value as Image;
			bool check = !isFixed && value is bool && column.DataMap == null;
			string text = check ? "" : cellText(r, c);
			bool selected = !isFixed && !mPrinting && HighLight != HighLightEnum.Never && isSelected(r, c);

			System.Drawing.Drawing2D.GraphicsState state = g.Save();
			g.SetClip(visible);
			// These colours come from the system palette and BackColor/ForeColor only. Styles,
			// apart from EmptyArea, and any per-cell styles never reach the drawing, whereas
			// C1FlexGrid paints each cell with the style it resolves from Styles.
			Color back = isFixed ? SystemColors.Control : (selected ? SystemColors.Highlight : BackColor);
			Color fore = isFixed ? SystemColors.ControlText : (selected ? SystemColors.HighlightText : ForeColor);
			using (SolidBrush brush = new SolidBrush(back))
			{
				g.FillRectangle(brush, rc);
			}

			// The background is already filled before the handler runs. The stub then always draws
			// the tree symbol, image, check box, text and grid lines itself. It never checks
			// whether the handler marked the cell as handled, while C1FlexGrid skips its own
			// drawing for a cell that the handler set Handled on.
			if (DrawMode == DrawModeEnum.OwnerDraw && OwnerDrawCell != null)
			{
				OwnerDrawCellEventArgs e = new OwnerDrawCellEventArgs(g, r, c, rc, text, image);
				OwnerDrawCell(this, e);
				text = e.Text;
				image = e.Image;
			}

			Rectangle content = new Rectangle(rc.X + 2, rc.Y, Math.Max(0, rc.Width - 4), rc.Height);
			if (c == mTree.Column && r >= mRows.Fixed)
			{
				int indent = row.Level * GridTree.Indent;
				if (row.IsNode && (mTree.Style & TreeStyleFlags.Symbols) != 0 && hasChildren(r))
				{
					Rectangle box = symbolBounds(rc, row);
					g.FillRectangle(SystemBrushes.Window, box);
					g.DrawRectangle(SystemPens.ControlDark, box);
					int mid = box.Y + box.Height / 2;
					g.DrawLine(SystemPens.ControlText, box.X + 2, mid, box.Right - 2, mid);
					if (row.Collapsed)
					{
						int cx = box.X + box.Width / 2;
						g.DrawLine(SystemPens.ControlText, cx, box.Y + 2, cx, box.Bottom - 2);
					}
				}
				content.X += indent + GridTree.Indent;
				content.Width = Math.Max(0, content.Width - indent - GridTree.Indent);
			}
			if (image != null)
			{
				int h = Math.Min(image.Height, rc.Height);
				int w = image.Width * h / Math.Max(1, image.Height);
				int x = string.IsNullOrEmpty(text) && !check ? content.X + (content.Width - w) / 2 : content.X;
				g.DrawImage(image, new Rectangle(x, rc.Y + (rc.Height - h) / 2, w, h));
				content.X += w + 2;
				content.Width = Math.Max(0, content.Width - w - 2);
			}
			if (check)
			{
				int size = Math.Min(13, rc.Height - 2);
				ControlPaint.DrawCheckBox(g, new Rectangle(rc.X + (rc.Width - size) / 2, rc.Y + (rc.Height - size) / 2, size, size),
					((bool)value ? ButtonState.Checked : ButtonState.Normal) | ButtonState.Flat);
			}
			if (!string.IsNullOrEmpty(text))
			{
				using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
				using (SolidBrush brush = new SolidBrush(fore))
				{
					format.LineAlignment = StringAlignment.Center;
					format.Trimming = StringTrimming.EllipsisCharacter;
					format.Alignment = alignment(isFixed ? column.TextAlignFixed : column.TextAlign, value, isFixed);
					g.DrawString(text, Font, brush, content, format);
				}
			}

			Pen line = isFixed ? SystemPens.ControlDark : SystemPens.ControlLight;
			g.DrawLine(line, rc.Right - 1, rc.Y, rc.Right - 1, rc.Bottom - 1);
			g.DrawLine(line, rc.X, rc.Bottom - 1, rc.Right - 1, rc.Bottom - 1);
			if (!isFixed && !mPrinting && r == mRow && c == mCol && FocusRect != FocusRectEnum.None && Focused && SelectionMode != SelectionModeEnum.Row)
			{
				ControlPaint.DrawFocusRectangle(g, new Rectangle(rc.X, rc.Y, rc.Width - 1, rc.Height - 1));
			}
			g.Restore(state);
		}

		private static StringAlignment alignment(TextAlignEnum align, object value, bool isFixed)
		{
			switch (align)
			{
				case TextAlignEnum.CenterCenter:
					return StringAlignment.Center;
				case TextAlignEnum.LeftCenter:
					return StringAlignment.Near;
				default:
					bool number = !isFixed && value != null && (value is int || value is double || value is decimal
						|| value is float || value is long || value is short);
					return number ? StringAlignment.Far : StringAlignment.Near;
			}
		}

		/// <summary>
		/// The text a cell shows: the caption in the first fixed row, else the value through the
		/// column's DataMap, formatted for the current culture.
		/// </summary>
		private string cellText(int r, int c)
		{
			Column column = mCols[c];
			object value = mRows[r].GetData(column);
			if (r == 0 && r < mRows.Fixed && value == null)
			{
				return column.Caption ?? "";
			}
			return formatValue(column, value);
		}

		private static string formatValue(Column column, object value)
		{
			if (value == null || value is DBNull || value is Image)
			{
				return "";
			}
			if (column.DataMap != null && column.DataMap.Contains(value))
			{
				return Convert.ToString(column.DataMap[value], CultureInfo.CurrentCulture);
			}
			IFormattable formattable = value as IFormattable;
			if (formattable != null)
			{
				return formattable.ToString(null, CultureInfo.CurrentCulture);
			}
			return value.ToString();
		}

		private bool hasChildren(int r)
		{
			GridRow row = mRows[r];
			if (r + 1 >= mRows.Count)
			{
				return false;
			}
			GridRow next = mRows[r + 1];
			return !next.IsNode || next.Level > row.Level;
		}

		private static Rectangle symbolBounds(Rectangle cell, GridRow row)
		{
			int size = 9;
			return new Rectangle(cell.X + 2 + row.Level * GridTree.Indent, cell.Y + (cell.Height - size) / 2, size - 1, size - 1);
		}

		/// <summary>
		/// Prints rows from rows[first] on until the page is full; returns the next row to print.
		/// </summary>
		private int printPage(Graphics g, Rectangle bounds, List<int> rows, int first)
		{
			int height = mFixedHeight;
			int last = first;
			while (last < rows.Count && (last == first || height + mRowH[rows[last]] <= bounds.Height))
			{
				height += mRowH[rows[last]];
				last++;
			}
			List<int> page = rows.GetRange(first, last - first);
			g.SetClip(bounds);
			mPrinting = true;
			try
			{
				paintGrid(g, new Rectangle(bounds.X, bounds.Y, Math.Min(bounds.Width, mFixedWidth + mScrollWidth), height),
					Point.Empty, page, false);
			}
			finally
			{
				mPrinting = false;
				g.ResetClip();
			}
			return last;
		}

		#endregion

		#region Editing helpers

		private Control textEditor(Column column, object value)
		{
			if (mTextEditor == null)
			{
				mTextEditor = new TextBox();
				mTextEditor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				mTextEditor.Visible = false;
				Controls.Add(mTextEditor);
			}
			mTextEditor.Font = Font;
			mTextEditor.Text = formatValue(column, value);
			mTextEditor.SelectAll();
			return mTextEditor;
		}

		private Control mapEditor(Column column, object value)
		{
			if (mMapEditor == null)
			{
				mMapEditor = new ComboBox();
				mMapEditor.DropDownStyle = ComboBoxStyle.DropDownList;
				mMapEditor.Visible = false;
				Controls.Add(mMapEditor);
			}
			mMapEditor.Font = Font;
			mMapEditor.Items.Clear();
			mMapKeys.Clear();
			foreach (DictionaryEntry entry in column.DataMap)
			{
				mMapKeys.Add(entry.Key);
				mMapEditor.Items.Add(Convert.ToString(entry.Value, CultureInfo.CurrentCulture));
			}
			mMapEditor.SelectedIndex = value == null ? -1 : mMapKeys.IndexOf(value);
			return mMapEditor;
		}

		/// <summary>
		/// Puts a cell value into a control that is no IC1EmbeddedEditor: its Value property if it
		/// has one of a fitting type, else its Text.
		/// </summary>
		private static void setEditorValue(Control editor, Column column, object value)
		{
			PropertyInfo p = valueProperty(editor);
			if (p != null && p.CanWrite && (value == null ? !p.PropertyType.IsValueType : p.PropertyType.IsInstanceOfType(value)))
			{
				p.SetValue(editor, value, null);
			}
			else
			{
				editor.Text = formatValue(column, value);
			}
		}

		/// <summary>
		/// Reads the edited value back, converted to the column's DataType where that can be done.
		/// Returns false when the text of the grid's own text box does not convert.
		/// </summary>
		private bool getEditorValue(Control editor, Column column, out object value)
		{
			if (editor is IC1EmbeddedEditor)
			{
				value = ((IC1EmbeddedEditor)editor).C1EditorGetValue();
			}
			else if (editor == mMapEditor)
			{
				value = mMapEditor.SelectedIndex < 0 ? null : mMapKeys[mMapEditor.SelectedIndex];
				return true;
			}
			else if (editor == mTextEditor)
			{
				value = mTextEditor.Text;
			}
			else
			{
				PropertyInfo p = valueProperty(editor);
				value = p != null && p.CanRead ? p.GetValue(editor, null) : editor.Text;
			}

			Type type = column.DataType;
			if (type == null || value == null || type.IsInstanceOfType(value))
			{
				return true;
			}
			if (value is string && ((string)value).Length == 0 && (!type.IsValueType || Nullable.GetUnderlyingType(type) != null))
			{
				value = null;
				return true;
			}
			try
			{
				TypeConverter converter = TypeDescriptor.GetConverter(type);
				if (converter.CanConvertFrom(value.GetType()))
				{
					value = converter.ConvertFrom(null, CultureInfo.CurrentCulture, value);
				}
				else
				{
					value = Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
				}
				return true;
			}
			catch (Exception)
			{
				// The grid's own text box rejects text that is no DataType value; a custom editor's
				// value is kept as it came.
				return editor != mTextEditor;
			}
		}

		private static PropertyInfo valueProperty(Control editor)
		{
			for (Type t = editor.GetType(); t != null; t = t.BaseType)
			{
				PropertyInfo p = t.GetProperty("Value", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
				if (p != null && p.GetIndexParameters().Length == 0)
				{
					return p;
				}
			}
			return null;
		}

		private void onEditorLeave(object sender, EventArgs e)
		{
			if (!IsHandleCreated)
			{
				return;
			}
			// Judged once focus has settled: a pop-up of the editor (another form) keeps the edit.
			BeginInvoke((MethodInvoker)delegate
			{
				if (mEditor == sender && !mEditor.ContainsFocus && (Form.ActiveForm == null || Form.ActiveForm == FindForm()))
				{
					FinishEditing(false);
				}
			});
		}

		private static int compareValues(Column column, object a, object b)
		{
			if (a == null || a is DBNull)
			{
				return b == null || b is DBNull ? 0 : -1;
			}
			if (b == null || b is DBNull)
			{
				return 1;
			}
			if (a.GetType() == b.GetType() && a is IComparable)
			{
				return ((IComparable)a).CompareTo(b);
			}
			return string.Compare(formatValue(column, a), formatValue(column, b), StringComparison.CurrentCulture);
		}

		#endregion

		#region Keyboard and mouse

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (mEditor != null && (msg.Msg == WM_KEYDOWN || msg.Msg == WM_SYSKEYDOWN))
			{
				Keys key = keyData & Keys.KeyCode;
				IC1EmbeddedEditor embedded = mEditor as IC1EmbeddedEditor;
				if (key == Keys.Escape)
				{
					FinishEditing(true);
					return true;
				}
				if (embedded != null)
				{
					if (embedded.C1EditorKeyDownFinishEdit(new KeyEventArgs(keyData)))
					{
						FinishEditing(false);
						return true;
					}
				}
				else if (key == Keys.Enter || key == Keys.Tab)
				{
					FinishEditing(false);
					return true;
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		protected override bool IsInputKey(Keys keyData)
		{
			switch (keyData & Keys.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
				case Keys.PageUp:
				case Keys.PageDown:
				case Keys.Home:
				case Keys.End:
				case Keys.Enter:
					return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.Handled || mEditor != null)
			{
				return;
			}
			ensureLayout();
			int row = e.Shift ? mRowSel : mRow;
			int col = e.Shift ? mColSel : mCol;
			int page = Math.Max(1, (mViewHeight - mFixedHeight) / Math.Max(1, mRows.DefaultSize));
			switch (e.KeyCode)
			{
				case Keys.Up: row = step(mShownRows, row, -1); break;
				case Keys.Down: row = step(mShownRows, row, 1); break;
				case Keys.Enter: row = step(mShownRows, row, 1); break;
				case Keys.PageUp: row = step(mShownRows, row, -page); break;
				case Keys.PageDown: row = step(mShownRows, row, page); break;
				case Keys.Left: col = step(mShownCols, col, -1); break;
				case Keys.Right: col = step(mShownCols, col, 1); break;
				case Keys.Home:
					if (e.Control) { row = mShownRows.Count > 0 ? mShownRows[0] : row; }
					col = mShownCols.Count > 0 ? mShownCols[0] : col;
					break;
				case Keys.End:
					if (e.Control) { row = mShownRows.Count > 0 ? mShownRows[mShownRows.Count - 1] : row; }
					col = mShownCols.Count > 0 ? mShownCols[mShownCols.Count - 1] : col;
					break;
				case Keys.F2:
					StartEditing();
					e.Handled = true;
					return;
				default:
					return;
			}
			e.Handled = true;
			if (e.Shift && mRow >= 0)
			{
				select(mRow, mCol, row, col, false);
				showCell(row, col);
			}
			else
			{
				select(row, col, row, col, true);
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || mEditor != null || char.IsControl(e.KeyChar) || mRow < mRows.Fixed || mCol < mCols.Fixed)
			{
				return;
			}
			if (StartEditing(mRow, mCol) && mEditor == mTextEditor)
			{
				mTextEditor.Text = e.KeyChar.ToString();
				mTextEditor.SelectionStart = mTextEditor.Text.Length;
			}
			e.Handled = true;
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (mEditor == null && CanFocus && !Focused)
			{
				Focus();
			}
			trackMouse(e.X, e.Y);
			if (mEditor != null)
			{
				FinishEditing(false);
			}
			if (e.Button == MouseButtons.Left)
			{
				mouseDownLeft(e);
			}
			base.OnMouseDown(e);
		}

		private void mouseDownLeft(MouseEventArgs e)
		{
			int row = mMouseRow;
			int col = mMouseCol;
			mDrag = Drag.None;
			mDragStart = e.Location;
			mDragMoved = false;

			int resize = resizeColumnAt(e.X, e.Y);
			if (resize >= 0)
			{
				mDrag = Drag.Resize;
				mDragIndex = resize;
				return;
			}
			if (row < 0 || col < 0)
			{
				return;
			}
			if (row < mRows.Fixed)
			{
				if (col >= mCols.Fixed)
				{
					mDrag = Drag.Header;
					mDragIndex = col;
				}
				return;
			}
			if (col < mCols.Fixed)
			{
				select(row, Math.Max(mCol, mCols.Fixed), row, mCols.Count - 1, true);
				if (AllowDragging == AllowDraggingEnum.Rows || AllowDragging == AllowDraggingEnum.Both)
				{
					mDrag = Drag.Row;
					mDragIndex = row;
				}
				return;
			}

			GridRow gridRow = mRows[row];
			if (col == mTree.Column && gridRow.IsNode && hasChildren(row)
				&& symbolBounds(cellBounds(row, col), gridRow).Contains(e.Location))
			{
				if (e.Clicks == 1)
				{
					toggle(row, col);
				}
				return;
			}

			if ((ModifierKeys & Keys.Shift) != 0 && mRow >= 0)
			{
				select(mRow, mCol, row, col, true);
			}
			else
			{
				select(row, col, row, col, true);
			}
			mDrag = Drag.Select;

			object value = gridRow.GetData(mCols[col]);
			if (e.Clicks == 1 && value is bool && mCols[col].Editor == null && mCols[col].DataMap == null)
			{
				StartEditing(row, col);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			trackMouse(e.X, e.Y);
			if ((e.Button & MouseButtons.Left) == 0)
			{
				// The button went up where the grid did not see it (over an editor).
				mDrag = Drag.None;
			}
			if (mDrag == Drag.None)
			{
				Cursor = resizeColumnAt(e.X, e.Y) >= 0 ? Cursors.VSplit : Cursors.Default;
			}
			else if (mDrag == Drag.Resize)
			{
				Rectangle rc = cellBounds(mFixedRows[0], mDragIndex);
				mCols[mDragIndex].Width = Math.Max(2, e.X - rc.X);
			}
			else
			{
				if (Math.Abs(e.X - mDragStart.X) > SystemInformation.DragSize.Width / 2
					|| Math.Abs(e.Y - mDragStart.Y) > SystemInformation.DragSize.Height / 2)
				{
					mDragMoved = true;
				}
				if (mDrag == Drag.Select && mMouseRow >= mRows.Fixed && mMouseCol >= mCols.Fixed && mRow >= 0)
				{
					select(mRow, mCol, mMouseRow, mMouseCol, false);
				}
				else if (mDrag == Drag.Header && mDragMoved
					&& (AllowDragging == AllowDraggingEnum.Columns || AllowDragging == AllowDraggingEnum.Both))
				{
					mDrag = Drag.Column;
				}
				Cursor = mDragMoved && (mDrag == Drag.Row || mDrag == Drag.Column) ? Cursors.Hand : Cursors.Default;
			}
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			trackMouse(e.X, e.Y);
			Drag drag = mDrag;
			int index = mDragIndex;
			mDrag = Drag.None;
			Cursor = Cursors.Default;

			if (drag == Drag.Row && mDragMoved)
			{
				int target = rowAt(Math.Max(mFixedHeight, Math.Min(e.Y, mViewHeight - 1)));
				if (target >= mRows.Fixed && target != index)
				{
					DragRowColEventArgs before = new DragRowColEventArgs(index, target);
					if (BeforeDragRow != null)
					{
						BeforeDragRow(this, before);
					}
					if (!before.Cancel)
					{
						mRows.Move(index, target);
						select(target, mCol, target, mColSel, true);
						if (AfterDragRow != null)
						{
							AfterDragRow(this, new DragRowColEventArgs(index, target));
						}
					}
				}
			}
			else if (drag == Drag.Column && mDragMoved)
			{
				int target = colAt(Math.Max(mFixedWidth, Math.Min(e.X, mViewWidth - 1)));
				if (target >= mCols.Fixed && target != index)
				{
					// Column drags here move the column without raising any event beforehand.
					// C1FlexGrid raises BeforeDragColumn first and leaves the column in place when
					// a handler cancels it.
					mCols.Move(index, target);
					if (AfterDragColumn != null)
					{
						AfterDragColumn(this, new DragRowColEventArgs(index, target));
					}
				}
			}
			else if (drag == Drag.Header && !mDragMoved && AllowSorting != AllowSortingEnum.None && index >= mCols.Fixed)
			{
				SortFlags order = index == mLastSortCol && mLastSort == SortFlags.Ascending ? SortFlags.Descending : SortFlags.Ascending;
				SortColEventArgs before = new SortColEventArgs(index);
				if (BeforeSort != null)
				{
					BeforeSort(this, before);
				}
				if (!before.Cancel)
				{
					Sort(order, index);
					mLastSort = order;
					mLastSortCol = index;
				}
			}
			base.OnMouseUp(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			mMouseRow = -1;
			mMouseCol = -1;
			base.OnMouseLeave(e);
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			BeforeMouseDownEventArgs before = new BeforeMouseDownEventArgs();
			if (BeforeDoubleClick != null)
			{
				BeforeDoubleClick(this, before);
			}
			if (!before.Cancel && mMouseRow >= mRows.Fixed && mMouseCol >= mCols.Fixed && mEditor == null)
			{
				GridRow row = mRows[mMouseRow];
				Column column = mCols[mMouseCol];
				if (mMouseCol == mTree.Column && row.IsNode && hasChildren(mMouseRow)
					&& symbolBounds(cellBounds(mMouseRow, mMouseCol), row).Contains(PointToClient(MousePosition)))
				{
					toggle(mMouseRow, mMouseCol);
				}
				else if (!(row.GetData(column) is bool))
				{
					StartEditing(mMouseRow, mMouseCol);
				}
			}
			base.OnDoubleClick(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			int lines = SystemInformation.MouseWheelScrollLines > 0 ? SystemInformation.MouseWheelScrollLines : 3;
			setScroll(new Point(mScroll.X, mScroll.Y + e.Delta * lines * mRows.DefaultSize / 120));
			base.OnMouseWheel(e);
		}

		private void trackMouse(int x, int y)
		{
			mMouseRow = rowAt(y);
			mMouseCol = colAt(x);
		}

		/// <summary>
		/// The column whose right edge in the header row is at x, or -1.
		/// </summary>
		private int resizeColumnAt(int x, int y)
		{
			if (y >= mFixedHeight || mFixedRows.Count == 0)
			{
				return -1;
			}
			int col = colAt(x - ResizeZone);
			if (col < 0)
			{
				return -1;
			}
			Rectangle rc = cellBounds(mFixedRows[0], col);
			return Math.Abs(x - rc.Right) <= ResizeZone ? col : -1;
		}

		private void toggle(int row, int col)
		{
			GridRow gridRow = mRows[row];
			gridRow.Node.Collapsed = !gridRow.Collapsed;
			if (AfterCollapse != null)
			{
				AfterCollapse(this, new RowColEventArgs(row, col));
			}
		}

		#endregion

		#region Column layout text

		private void parseColumnInfo(string info)
		{
			if (string.IsNullOrEmpty(info))
			{
				return;
			}
			int columnsAt = info.IndexOf("Columns:", StringComparison.Ordinal);
			string head = columnsAt < 0 ? info : info.Substring(0, columnsAt);
			string[] numbers = head.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			int value;
			if (numbers.Length > 0 && int.TryParse(numbers[0], out value))
			{
				mCols.Count = value;
			}
			if (numbers.Length > 1 && int.TryParse(numbers[1], out value))
			{
				mCols.Fixed = value;
			}
			if (numbers.Length > 5 && int.TryParse(numbers[5], out value) && value > 0)
			{
				mCols.DefaultSize = value;
			}
			if (columnsAt < 0)
			{
				OnLayoutChanged();
				return;
			}

			// index{Key:value;Key:"quoted; value";...} entries separated by tabs.
			string body = info.Substring(columnsAt + "Columns:".Length);
			int pos = 0;
			while (pos < body.Length)
			{
				int open = body.IndexOf('{', pos);
				if (open < 0)
				{
					break;
				}
				int index;
				if (!int.TryParse(body.Substring(pos, open - pos).Trim(), out index))
				{
					break;
				}
				int close = open + 1;
				bool quoted = false;
				while (close < body.Length && (quoted || body[close] != '}'))
				{
					if (body[close] == '"')
					{
						quoted = !quoted;
					}
					close++;
				}
				if (index >= 0 && index < mCols.Count)
				{
					applyColumnProperties(mCols[index], body.Substring(open + 1, close - open - 1));
				}
				pos = close + 1;
				while (pos < body.Length && (body[pos] == '\t' || char.IsWhiteSpace(body[pos])))
				{
					pos++;
				}
			}
			OnLayoutChanged();
		}

		private static void applyColumnProperties(Column column, string properties)
		{
			foreach (KeyValuePair<string, string> p in splitProperties(properties))
			{
				switch (p.Key)
				{
					case "Name": column.Name = p.Value; break;
					case "Caption": column.Caption = p.Value; break;
					case "Width":
						int width;
						if (int.TryParse(p.Value, out width))
						{
							column.Width = width;
						}
						break;
					case "Visible": column.Visible = !string.Equals(p.Value, "False", StringComparison.OrdinalIgnoreCase); break;
					case "AllowEditing": column.AllowEditing = !string.Equals(p.Value, "False", StringComparison.OrdinalIgnoreCase); break;
					case "DataType": column.DataType = Type.GetType(p.Value, false); break;
					case "TextAlign":
						TextAlignEnum align;
						if (Enum.TryParse(p.Value, out align))
						{
							column.TextAlign = align;
						}
						break;
					case "Style":
						// A nested list such as "DataType:System.String;TextAlign:LeftCenter;".
						applyColumnProperties(column, p.Value);
						break;
				}
			}
		}

		private static List<KeyValuePair<string, string>> splitProperties(string text)
		{
			List<KeyValuePair<string, string>> list = new List<KeyValuePair<string, string>>();
			int pos = 0;
			while (pos < text.Length)
			{
				int colon = text.IndexOf(':', pos);
				if (colon < 0)
				{
					break;
				}
				string key = text.Substring(pos, colon - pos).Trim();
				int start = colon + 1;
				string value;
				if (start < text.Length && text[start] == '"')
				{
					int end = text.IndexOf('"', start + 1);
					if (end < 0)
					{
						end = text.Length;
					}
					value = text.Substring(start + 1, end - start - 1);
					pos = text.IndexOf(';', Math.Min(end, text.Length - 1));
					pos = pos < 0 ? text.Length : pos + 1;
				}
				else
				{
					int end = text.IndexOf(';', start);
					if (end < 0)
					{
						end = text.Length;
					}
					value = text.Substring(start, end - start);
					pos = end + 1;
				}
				list.Add(new KeyValuePair<string, string>(key, value));
			}
			return list;
		}

		#endregion
	}
}
