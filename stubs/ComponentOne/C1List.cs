// Stand-in for ComponentOne C1List (namespace C1.Win.C1List): a combo box and a multi-column
// list filled with AddItem, on the Windows Forms ComboBox and ListView; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1List
{
	public enum VisualStyle
	{
		Office2007Blue,
		Office2010Blue
	}

	public enum DataModeEnum
	{
		AddItem
	}

	public enum LineStyleEnum
	{
		None
	}

	/// <summary>
	/// The lines between rows (their look only).
	/// </summary>
	public class GridLines
	{
		public Color Color { get; set; }
		public LineStyleEnum Style { get; set; }
	}

	/// <summary>
	/// A combo box. AddItem adds a row (fields split by AddItemSeparator; the first is shown);
	/// SelChange is raised before a new row is taken, with WillChangeToIndex, and may cancel it.
	/// </summary>
	public class C1Combo : ComboBox, ISupportInitialize
	{
		private readonly List<Image> mImages = new List<Image>();
		private readonly GridLines mRowDivider = new GridLines();
		private bool mLimitToList;
		private int mWillChangeToIndex = -1;
		private int mLastIndex = -1;
		private bool mReverting;

		public event CancelEventHandler SelChange;

		public C1Combo()
		{
			AddItemSeparator = ';';
		}

		public char AddItemSeparator { get; set; }

		public void AddItem(string item)
		{
			Items.Add(item.Split(AddItemSeparator)[0]);
		}

		public void ClearItems()
		{
			Items.Clear();
			mLastIndex = -1;
		}

		public int ListCount
		{
			get { return Items.Count; }
		}

		/// <summary>
		/// The row about to be selected, while SelChange is raised.
		/// </summary>
		public int WillChangeToIndex
		{
			get { return mWillChangeToIndex; }
		}

		/// <summary>
		/// True allows only the listed texts.
		/// </summary>
		public bool LimitToList
		{
			get { return mLimitToList; }
			set
			{
				mLimitToList = value;
				DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
			}
		}

		public Color EditorBackColor
		{
			get { return BackColor; }
			set { BackColor = value; }
		}

		public Font EditorFont
		{
			get { return Font; }
			set { Font = value; }
		}

		public Color EditorForeColor
		{
			get { return ForeColor; }
			set { ForeColor = value; }
		}

		public Cursor MouseCursor
		{
			get { return Cursor; }
			set { Cursor = value; }
		}

		public IList<Image> Images
		{
			get { return mImages; }
		}

		public GridLines RowDivider
		{
			get { return mRowDivider; }
		}

		public bool AutoCompletion { get; set; }
		public string Caption { get; set; }
		public int CaptionHeight { get; set; }
		public bool CaptionVisible { get; set; }
		public CharacterCasing CharacterCasing { get; set; }
		public int ColumnCaptionHeight { get; set; }
		public int ColumnFooterHeight { get; set; }
		public bool ColumnHeaders { get; set; }
		public int ContentHeight { get; set; }
		public DataModeEnum DataMode { get; set; }
		public Color DeadAreaBackColor { get; set; }
		public int EditorHeight { get; set; }
		public bool ExtendRightColumn { get; set; }
		public int GapHeight { get; set; }
		public long MatchEntryTimeout { get; set; }
		public string PropBag { get; set; }
		public Color RowSubDividerColor { get; set; }
		public VisualStyle VisualStyle { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			if (mReverting)
			{
				return;
			}
			CancelEventArgs change = new CancelEventArgs();
			mWillChangeToIndex = SelectedIndex;
			if (SelChange != null)
			{
				SelChange(this, change);
			}
			if (change.Cancel)
			{
				mReverting = true;
				SelectedIndex = mLastIndex;
				mReverting = false;
				return;
			}
			mLastIndex = SelectedIndex;
			base.OnSelectedIndexChanged(e);
		}
	}

	/// <summary>
	/// A list of rows with columns: AddItem splits a row's fields at AddItemSeparator.
	/// </summary>
	public class C1List : ListView, ISupportInitialize
	{
		private readonly List<Image> mImages = new List<Image>();
		private readonly GridLines mRowDivider = new GridLines();
		private int mColumnWidth = 120;

		public C1List()
		{
			View = View.Details;
			FullRowSelect = true;
			MultiSelect = false;
			HideSelection = false;
			HeaderStyle = ColumnHeaderStyle.None;
			AddItemSeparator = ';';
		}

		public char AddItemSeparator { get; set; }

		public void AddItem(string item)
		{
			string[] fields = item.Split(AddItemSeparator);
			while (Columns.Count < fields.Length)
			{
				Columns.Add("", mColumnWidth);
			}
			Items.Add(new ListViewItem(fields));
		}

		/// <summary>
		/// The width of every column.
		/// </summary>
		public int ColumnWidth
		{
			get { return mColumnWidth; }
			set
			{
				mColumnWidth = value;
				foreach (ColumnHeader column in Columns)
				{
					column.Width = value;
				}
			}
		}

		/// <summary>
		/// The selected row, or -1.
		/// </summary>
		public int SelectedIndex
		{
			get { return SelectedIndices.Count > 0 ? SelectedIndices[0] : -1; }
		}

		public IList<Image> Images
		{
			get { return mImages; }
		}

		public GridLines RowDivider
		{
			get { return mRowDivider; }
		}

		public string Caption { get; set; }
		public int CaptionHeight { get; set; }
		public int ColumnCaptionHeight { get; set; }
		public int ColumnFooterHeight { get; set; }
		public DataModeEnum DataMode { get; set; }
		public Color DeadAreaBackColor { get; set; }
		public int ItemHeight { get; set; }
		public long MatchEntryTimeout { get; set; }
		public string PropBag { get; set; }
		public Color RowSubDividerColor { get; set; }
		public VisualStyle VisualStyle { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
