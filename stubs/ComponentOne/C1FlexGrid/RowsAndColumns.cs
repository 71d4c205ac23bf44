// Stand-in for ComponentOne C1FlexGrid (namespace C1.Win.C1FlexGrid): rows, columns, cell data
// and outline nodes, stored for real; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	/// <summary>
	/// A grid column. Cells are found by Name (Row["name"], Cols["name"]) or by Index.
	/// </summary>
	public class Column
	{
		private readonly C1FlexGrid mGrid;
		private string mName;
		private string mCaption;
		private int mWidth = -1;
		private bool mVisible = true;
		private IDictionary mDataMap;
		private TextAlignEnum mTextAlign = TextAlignEnum.GeneralCenter;
		private TextAlignEnum mTextAlignFixed = TextAlignEnum.GeneralCenter;

		internal int IndexField;

		internal Column(C1FlexGrid grid)
		{
			mGrid = grid;
			AllowEditing = true;
		}

		public string Name
		{
			get { return mName; }
			set { mName = value; mGrid.Cols.OnNamesChanged(); }
		}

		/// <summary>
		/// The header text, shown in the first fixed row.
		/// </summary>
		public string Caption
		{
			get { return mCaption; }
			set { mCaption = value; mGrid.Invalidate(); }
		}

		/// <summary>
		/// Width in pixels; -1 uses the default width.
		/// </summary>
		public int Width
		{
			get { return mWidth; }
			set { mWidth = value; mGrid.OnLayoutChanged(); }
		}

		public bool Visible
		{
			get { return mVisible; }
			set { mVisible = value; mGrid.OnLayoutChanged(); }
		}

		public bool AllowEditing { get; set; }

		/// <summary>
		/// Maps cell values to the text shown for them; editing then offers the texts.
		/// </summary>
		public IDictionary DataMap
		{
			get { return mDataMap; }
			set { mDataMap = value; mGrid.Invalidate(); }
		}

		/// <summary>
		/// The type edited text is converted to.
		/// </summary>
		public Type DataType { get; set; }

		/// <summary>
		/// The control that edits this column's cells (an IC1EmbeddedEditor takes part in the
		/// edit); null uses a text box.
		/// </summary>
		public Control Editor { get; set; }

		public TextAlignEnum TextAlign
		{
			get { return mTextAlign; }
			set { mTextAlign = value; mGrid.Invalidate(); }
		}

		public TextAlignEnum TextAlignFixed
		{
			get { return mTextAlignFixed; }
			set { mTextAlignFixed = value; mGrid.Invalidate(); }
		}

		public int Index
		{
			get { return IndexField; }
		}

		/// <summary>
		/// Moves the column (with its cell data) to position index.
		/// </summary>
		public void Move(int index)
		{
			mGrid.Cols.Move(IndexField, index);
		}

		internal int WidthShown
		{
			get { return mWidth < 0 ? mGrid.Cols.DefaultSize : mWidth; }
		}
	}

	/// <summary>
	/// The columns of a grid; the first Fixed ones stay in place when scrolling.
	/// </summary>
	public class ColumnCollection : IEnumerable
	{
		private readonly C1FlexGrid mGrid;
		private readonly List<Column> mList = new List<Column>();
		private Dictionary<string, Column> mByName;
		private int mFixed = 1;

		internal int DefaultSize = 75;

		internal ColumnCollection(C1FlexGrid grid, int count)
		{
			mGrid = grid;
			for (int i = 0; i < count; i++)
			{
				mList.Add(new Column(grid));
			}
			renumber();
		}

		public int Count
		{
			get { return mList.Count; }
			set
			{
				while (mList.Count < value)
				{
					mList.Add(new Column(mGrid));
				}
				if (mList.Count > value)
				{
					mList.RemoveRange(value, mList.Count - value);
				}
				renumber();
				changed();
			}
		}

		public int Fixed
		{
			get { return mFixed; }
			set { mFixed = value; mGrid.OnLayoutChanged(); }
		}

		public Column this[int index]
		{
			get { return mList[index]; }
		}

		/// <summary>
		/// The column of this Name (case ignored), or null.
		/// </summary>
		public Column this[string name]
		{
			get
			{
				if (name == null)
				{
					return null;
				}
				if (mByName == null)
				{
					mByName = new Dictionary<string, Column>(StringComparer.OrdinalIgnoreCase);
					foreach (Column c in mList)
					{
						if (c.Name != null && !mByName.ContainsKey(c.Name))
						{
							mByName.Add(c.Name, c);
						}
					}
				}
				Column column;
				return mByName.TryGetValue(name, out column) ? column : null;
			}
		}

		public bool Contains(string name)
		{
			return this[name] != null;
		}

		/// <summary>
		/// Appends a new column.
		/// </summary>
		public Column Add()
		{
			Column c = new Column(mGrid);
			mList.Add(c);
			renumber();
			changed();
			return c;
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < mList.Count; i++)
			{
				yield return mList[i];
			}
		}

		internal void Move(int from, int to)
		{
			Column c = mList[from];
			mList.RemoveAt(from);
			mList.Insert(Math.Max(0, Math.Min(to, mList.Count)), c);
			renumber();
			mGrid.OnLayoutChanged();
		}

		internal void OnNamesChanged()
		{
			mByName = null;
		}

		private void renumber()
		{
			for (int i = 0; i < mList.Count; i++)
			{
				mList[i].IndexField = i;
			}
		}

		private void changed()
		{
			mByName = null;
			mGrid.OnColumnsChanged();
		}
	}

	/// <summary>
	/// A grid row: its cells (by column Name or index), UserData, and its place in the outline.
	/// </summary>
	public class Row
	{
		private readonly C1FlexGrid mGrid;
		private readonly Dictionary<Column, object> mData = new Dictionary<Column, object>();
		private bool mVisible = true;
		private int mHeight = -1;
		private bool mIsNode;
		private Node mNode;

		internal int IndexField;
		internal int Level;
		internal bool Collapsed;

		internal Row(C1FlexGrid grid)
		{
			mGrid = grid;
		}

		public object this[int col]
		{
			get { return GetData(mGrid.Cols[col]); }
			set { SetData(mGrid.Cols[col], value); }
		}

		public object this[string colName]
		{
			get { return GetData(column(colName)); }
			set { SetData(column(colName), value); }
		}

		public object UserData { get; set; }

		public bool Visible
		{
			get { return mVisible; }
			set
			{
				if (mVisible != value)
				{
					mVisible = value;
					mGrid.OnLayoutChanged();
				}
			}
		}

		/// <summary>
		/// Height in pixels; -1 uses Rows.DefaultSize.
		/// </summary>
		public int Height
		{
			get { return mHeight; }
			set
			{
				if (mHeight != value)
				{
					mHeight = value;
					mGrid.OnLayoutChanged();
				}
			}
		}

		public int Index
		{
			get { return IndexField; }
		}

		/// <summary>
		/// Whether the row is an outline node; Node.Level gives its depth.
		/// </summary>
		public bool IsNode
		{
			get { return mIsNode; }
			set
			{
				if (mIsNode != value)
				{
					mIsNode = value;
					mGrid.OnLayoutChanged();
				}
			}
		}

		public Node Node
		{
			get
			{
				if (mNode == null)
				{
					mNode = new Node(this, mGrid);
				}
				return mNode;
			}
		}

		internal object GetData(Column c)
		{
			object value;
			return mData.TryGetValue(c, out value) ? value : null;
		}

		internal void SetData(Column c, object value)
		{
			mData[c] = value;
			mGrid.Repaint();
		}

		internal int HeightShown
		{
			get { return Math.Max(mHeight < 0 ? mGrid.Rows.DefaultSize : mHeight, mGrid.Rows.MinSize); }
		}

		private Column column(string colName)
		{
			Column c = mGrid.Cols[colName];
			if (c == null)
			{
				throw new ArgumentException("The grid has no column named '" + colName + "'.", "colName");
			}
			return c;
		}
	}

	/// <summary>
	/// A row's place in the outline. Collapsing a node hides the rows below it up to the next
	/// node at its level or above.
	/// </summary>
	public class Node
	{
		private readonly Row mRow;
		private readonly C1FlexGrid mGrid;

		internal Node(Row row, C1FlexGrid grid)
		{
			mRow = row;
			mGrid = grid;
		}

		public Row Row
		{
			get { return mRow; }
		}

		public int Level
		{
			get { return mRow.Level; }
			set
			{
				if (mRow.Level != value)
				{
					mRow.Level = value;
					mGrid.OnLayoutChanged();
				}
			}
		}

		public bool Collapsed
		{
			get { return mRow.Collapsed; }
			set
			{
				if (mRow.Collapsed != value)
				{
					mRow.Collapsed = value;
					mGrid.OnLayoutChanged();
				}
			}
		}

		/// <summary>
		/// Parent: the nearest node above this one at a lower level, or null.
		/// </summary>
		public Node GetNode(NodeTypeEnum nodeType)
		{
			for (int i = mRow.Index - 1; i >= mGrid.Rows.Fixed; i--)
			{
				Row r = mGrid.Rows[i];
				if (r.IsNode && r.Level < mRow.Level)
				{
					return r.Node;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// The rows of a grid; the first Fixed ones are headers that stay in place when scrolling.
	/// </summary>
	public class RowCollection : IEnumerable
	{
		private readonly C1FlexGrid mGrid;
		private readonly List<Row> mList = new List<Row>();
		private int mFixed = 1;
		private int mDefaultSize = 17;
		private int mMinSize;

		internal RowCollection(C1FlexGrid grid, int count)
		{
			mGrid = grid;
			for (int i = 0; i < count; i++)
			{
				mList.Add(new Row(grid));
			}
			renumber(0);
		}

		/// <summary>
		/// Setting it adds empty rows at the end or removes rows from the end.
		/// </summary>
		public int Count
		{
			get { return mList.Count; }
			set
			{
				int old = mList.Count;
				if (value > old)
				{
					for (int i = old; i < value; i++)
					{
						mList.Add(new Row(mGrid));
					}
					renumber(old);
				}
				else if (value < old)
				{
					mList.RemoveRange(Math.Max(0, value), old - Math.Max(0, value));
				}
				changed();
			}
		}

		public int Fixed
		{
			get { return mFixed; }
			set { mFixed = value; changed(); }
		}

		public int DefaultSize
		{
			get { return mDefaultSize; }
			set { mDefaultSize = value; mGrid.OnLayoutChanged(); }
		}

		public int MinSize
		{
			get { return mMinSize; }
			set { mMinSize = value; mGrid.OnLayoutChanged(); }
		}

		public Row this[int index]
		{
			get { return mList[index]; }
		}

		public Row Add()
		{
			Row r = new Row(mGrid);
			mList.Add(r);
			renumber(mList.Count - 1);
			changed();
			return r;
		}

		public Row Insert(int index)
		{
			Row r = new Row(mGrid);
			mList.Insert(index, r);
			renumber(index);
			changed();
			return r;
		}

		public void InsertRange(int index, int count)
		{
			for (int i = 0; i < count; i++)
			{
				mList.Insert(index, new Row(mGrid));
			}
			renumber(index);
			changed();
		}

		public void Remove(Row row)
		{
			Remove(row.Index);
		}

		public void Remove(int index)
		{
			mList.RemoveAt(index);
			renumber(index);
			changed();
		}

		public void RemoveRange(int index, int count)
		{
			mList.RemoveRange(index, count);
			renumber(index);
			changed();
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < mList.Count; i++)
			{
				yield return mList[i];
			}
		}

		internal void Move(int from, int to)
		{
			Row r = mList[from];
			mList.RemoveAt(from);
			mList.Insert(Math.Max(0, Math.Min(to, mList.Count)), r);
			renumber(Math.Min(from, to));
			changed();
		}

		/// <summary>
		/// Stable sort of the rows after the fixed ones.
		/// </summary>
		internal void SortScrollable(Comparison<Row> comparison)
		{
			if (mList.Count <= mFixed)
			{
				return;
			}
			List<Row> rows = mList.GetRange(mFixed, mList.Count - mFixed);
			int[] keys = new int[rows.Count];
			for (int i = 0; i < rows.Count; i++)
			{
				keys[i] = i;
			}
			Array.Sort(keys, delegate(int a, int b)
			{
				int c = comparison(rows[a], rows[b]);
				return c != 0 ? c : a.CompareTo(b);
			});
			for (int i = 0; i < keys.Length; i++)
			{
				mList[mFixed + i] = rows[keys[i]];
			}
			renumber(mFixed);
			changed();
		}

		private void renumber(int from)
		{
			for (int i = Math.Max(0, from); i < mList.Count; i++)
			{
				mList[i].IndexField = i;
			}
		}

		private void changed()
		{
			mGrid.OnRowsChanged();
		}
	}
}
