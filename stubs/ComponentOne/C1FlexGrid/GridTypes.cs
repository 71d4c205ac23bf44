// Stand-in for ComponentOne C1FlexGrid (namespace C1.Win.C1FlexGrid): enums, event arguments,
// the embedded-editor interface and small helper types; not the vendor's code.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public enum AllowDraggingEnum
	{
		None,
		Columns,
		Rows,
		Both
	}

	public enum AllowFreezingEnum
	{
		None,
		Columns
	}

	public enum AllowSortingEnum
	{
		None,
		Free
	}

	public enum DrawModeEnum
	{
		Normal,
		OwnerDraw
	}

	[Flags]
	public enum FileFlags
	{
		None = 0,
		AsDisplayed = 1
	}

	public enum FocusRectEnum
	{
		None,
		Light
	}

	public enum HighLightEnum
	{
		Never,
		Always
	}

	public enum NodeTypeEnum
	{
		Parent
	}

	[Flags]
	public enum PrintGridFlags
	{
		None = 0,
		ShowPageSetupDialog = 1,
		ShowPreviewDialog = 2
	}

	public enum SelectionModeEnum
	{
		Default,
		Cell,
		Row
	}

	[Flags]
	public enum SortFlags
	{
		None = 0,
		Ascending = 1,
		Descending = 2
	}

	public enum TextAlignEnum
	{
		GeneralCenter,
		LeftCenter,
		CenterCenter
	}

	[Flags]
	public enum TreeStyleFlags
	{
		None = 0,
		Lines = 1,
		Symbols = 2
	}

	public enum VisualStyle
	{
		System,
		Office2007Blue
	}

	public delegate void RowColEventHandler(object sender, RowColEventArgs e);

	public delegate void RangeEventHandler(object sender, RangeEventArgs e);

	public delegate void DragRowColEventHandler(object sender, DragRowColEventArgs e);

	public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

	public delegate void SortColEventHandler(object sender, SortColEventArgs e);

	public delegate void BeforeMouseDownEventHandler(object sender, BeforeMouseDownEventArgs e);

	/// <summary>
	/// A cell event; setting Cancel in a Before/Start event stops the action.
	/// </summary>
	public class RowColEventArgs : EventArgs
	{
		public RowColEventArgs(int row, int col)
		{
			Row = row;
			Col = col;
		}

		public int Row { get; private set; }

		public int Col { get; private set; }

		public bool Cancel { get; set; }
	}

	/// <summary>
	/// A change of selection or of the scrolled range, from OldRange to NewRange.
	/// </summary>
	public class RangeEventArgs : EventArgs
	{
		public RangeEventArgs(CellRange oldRange, CellRange newRange)
		{
			OldRange = oldRange;
			NewRange = newRange;
		}

		public CellRange OldRange { get; private set; }

		public CellRange NewRange { get; private set; }

		public bool Cancel { get; set; }
	}

	/// <summary>
	/// A row (Row) or column dragged to Position.
	/// </summary>
	public class DragRowColEventArgs : EventArgs
	{
		public DragRowColEventArgs(int rowCol, int position)
		{
			Row = rowCol;
			Position = position;
		}

		public int Row { get; private set; }

		public int Position { get; private set; }

		public bool Cancel { get; set; }
	}

	/// <summary>
	/// Raised for each cell painted while DrawMode is OwnerDraw. The background is already
	/// painted; the handler may draw on Graphics and change Text and Image, which the grid then
	/// draws.
	/// </summary>
	public class OwnerDrawCellEventArgs : EventArgs
	{
		public OwnerDrawCellEventArgs(Graphics graphics, int row, int col, Rectangle bounds, string text, Image image)
		{
			Graphics = graphics;
			Row = row;
			Col = col;
			Bounds = bounds;
			Text = text;
			Image = image;
		}

		public Graphics Graphics { get; private set; }

		public int Row { get; private set; }

		public int Col { get; private set; }

		public Rectangle Bounds { get; private set; }

		public string Text { get; set; }

		public Image Image { get; set; }
	}

	/// <summary>
	/// A sort about to happen on column Col.
	/// </summary>
	public class SortColEventArgs : EventArgs
	{
		public SortColEventArgs(int col)
		{
			Col = col;
		}

		public int Col { get; private set; }

		public bool Cancel { get; set; }
	}

	/// <summary>
	/// A double click about to be handled by the grid; Cancel stops it.
	/// </summary>
	public class BeforeMouseDownEventArgs : EventArgs
	{
		public bool Cancel { get; set; }
	}

	/// <summary>
	/// A control used as a cell editor (Column.Editor) that takes part in editing: the grid
	/// initializes it with the cell value, places it over the cell, asks it which keys end the
	/// edit, and reads the value back.
	/// </summary>
	public interface IC1EmbeddedEditor
	{
		void C1EditorInitialize(object value, IDictionary editorAttributes);

		object C1EditorGetValue();

		bool C1EditorValueIsValid();

		UITypeEditorEditStyle C1EditorGetStyle();

		void C1EditorUpdateBounds(Rectangle rc);

		bool C1EditorKeyDownFinishEdit(KeyEventArgs e);

		string C1EditorFormat(object value, string mask);
	}

	/// <summary>
	/// A block of cells: r1/c1 is where it started, r2/c2 where it ends.
	/// </summary>
	public struct CellRange
	{
		public int r1;
		public int c1;
		public int r2;
		public int c2;

		public CellRange(int row1, int col1, int row2, int col2)
		{
			r1 = row1;
			c1 = col1;
			r2 = row2;
			c2 = col2;
		}

		public int TopRow
		{
			get { return Math.Min(r1, r2); }
		}

		public int BottomRow
		{
			get { return Math.Max(r1, r2); }
		}

		public bool IsSingleCell
		{
			get { return r1 == r2 && c1 == c2; }
		}
	}

	/// <summary>
	/// The cell under a point; -1 where there is none.
	/// </summary>
	public class HitTestInfo
	{
		public HitTestInfo(int row, int column)
		{
			Row = row;
			Column = column;
		}

		public int Row { get; private set; }

		public int Column { get; private set; }
	}

	public class CellStyle
	{
		private readonly C1FlexGrid mGrid;
		private Color mBackColor;

		internal CellStyle(C1FlexGrid grid, Color backColor)
		{
			mGrid = grid;
			mBackColor = backColor;
		}

		public Color BackColor
		{
			get { return mBackColor; }
			set { mBackColor = value; mGrid.Invalidate(); }
		}
	}

	public class CellStyleCollection
	{
		private readonly CellStyle mEmptyArea;

		internal CellStyleCollection(C1FlexGrid grid)
		{
			mEmptyArea = new CellStyle(grid, SystemColors.AppWorkspace);
		}

		/// <summary>
		/// The area right of and below the cells.
		/// </summary>
		public CellStyle EmptyArea
		{
			get { return mEmptyArea; }
		}
	}

	/// <summary>
	/// The outline: drawn in column Column with a +/- symbol on nodes that have rows below them.
	/// </summary>
	public class GridTree
	{
		private readonly C1FlexGrid mGrid;
		private int mColumn = -1;
		private TreeStyleFlags mStyle = TreeStyleFlags.Symbols;

		internal const int Indent = 12;

		internal GridTree(C1FlexGrid grid)
		{
			mGrid = grid;
		}

		public int Column
		{
			get { return mColumn; }
			set { mColumn = value; mGrid.Invalidate(); }
		}

		public TreeStyleFlags Style
		{
			get { return mStyle; }
			set { mStyle = value; mGrid.Invalidate(); }
		}
	}
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
	public enum BorderStyleEnum
	{
		Fixed3D,
		FixedSingle,
		Single
	}
}
