namespace MeldaNo
{
	using System;
	using System.Collections.Generic;
	using System.Text;

	//==========================================================
	/// <summary>
	/// The saved layout of one grid column: its name, width and visibility. A grid's columns are
	/// kept as one string in the UI configuration, each column as "TDName,Width,Visible;".
	/// </summary>
	public sealed class ColumnInfo
	{
		private String mTDName = "";
		private int mWidth = 0;
		private bool mVisible = true;

		//------------------------------------------------------
		public ColumnInfo(String tdName, int width, bool visible)
		{
			mTDName = tdName;
			mWidth = width;
			mVisible = visible;
		}

		//------------------------------------------------------
		public String TDName
		{
			get { return mTDName; }
		}

		//------------------------------------------------------
		public int Width
		{
			get { return mWidth; }
		}

		//------------------------------------------------------
		public bool Visible
		{
			get { return mVisible; }
		}

		//------------------------------------------------------
		public static String ToString(List<ColumnInfo> columns)
		{
			StringBuilder sb = new StringBuilder();
			foreach (ColumnInfo column in columns)
			{
				sb.Append(column.mTDName + "," + column.mWidth.ToString() + "," + (column.mVisible ? "1" : "0") + ";");
			}
			return sb.ToString();
		}

		//------------------------------------------------------
		/// <summary>
		/// Parses a column string in its order. A null or empty string gives an empty list.
		/// </summary>
		public static List<ColumnInfo> ToList(String columns)
		{
			List<ColumnInfo> list = new List<ColumnInfo>();
			if (columns == null)
			{
				return list;
			}
			foreach (String entry in columns.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				String[] parts = entry.Split(',');
				list.Add(new ColumnInfo(parts[0], Int32.Parse(parts[1]), parts[2] == "1"));
			}
			return list;
		}
	}
}
