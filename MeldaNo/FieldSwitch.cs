namespace MeldaNo
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Text;

	//==========================================================
	/// <summary>
	/// One task field as shared with a server: its key (TDName, e.g. "DS"), the column it takes
	/// on the server (SPName), its caption and description, and whether it flows to the service
	/// (ToService) and back from it (FromService). A list of them is kept as one string in the
	/// workspace (Manager/Member/GuestFieldSwitches): each switch writes
	/// "TDName,ToService,FromService,DisplayName,Description;" with the two texts URI-escaped, so
	/// the strings of several switches can simply be joined.
	/// </summary>
	public sealed class FieldSwitch
	{
		private String mTDName = "";
		private String mDisplayName = "";
		private String mDescription = "";
		private bool mToService = false;
		private bool mFromService = false;
		private bool mIsMissing = false;
		private bool mIsUpdatable = false;

		//------------------------------------------------------
		public FieldSwitch(String tdName, String description, String displayName, bool toService, bool fromService)
		{
			mTDName = tdName;
			mDescription = description;
			mDisplayName = displayName;
			mToService = toService;
			mFromService = fromService;
		}

		//------------------------------------------------------
		public String TDName
		{
			get { return mTDName; }
		}

		//------------------------------------------------------
		/// <summary>
		/// The column name on a SharePoint task list: the list's own column where the field has
		/// one, else a column named after the key, which the task requestor adds when missing.
		/// </summary>
		public String SPName
		{
			get
			{
				switch (mTDName)
				{
					case "DN":	return "Title";
					case "N":	return "Body";
					case "AD":	return "AssignedTo";
					case "PRI":	return "Priority";
					case "St":	return "Status";
					case "PCD":	return "PercentComplete";
					case "DS":	return "StartDate";
					case "DF":	return "DueDate";
				}
				return mTDName;
			}
		}

		//------------------------------------------------------
		public String DisplayName
		{
			get { return mDisplayName; }
			set { mDisplayName = value; }
		}

		//------------------------------------------------------
		public String Description
		{
			get { return mDescription; }
			set { mDescription = value; }
		}

		//------------------------------------------------------
		public bool ToService
		{
			get { return mToService; }
			set { mToService = value; }
		}

		//------------------------------------------------------
		public bool FromService
		{
			get { return mFromService; }
			set { mFromService = value; }
		}

		//------------------------------------------------------
		/// <summary>
		/// A field is active when it flows either way.
		/// </summary>
		public bool IsActive
		{
			get { return mToService || mFromService; }
		}

		//------------------------------------------------------
		/// <summary>
		/// Set by a requestor when the server lacks the field's column. Not saved.
		/// </summary>
		public bool IsMissing
		{
			get { return mIsMissing; }
			set { mIsMissing = value; }
		}

		//------------------------------------------------------
		/// <summary>
		/// Set by a requestor when the server column's caption or format must be updated. Not saved.
		/// </summary>
		public bool IsUpdatable
		{
			get { return mIsUpdatable; }
			set { mIsUpdatable = value; }
		}

		//------------------------------------------------------
		public override String ToString()
		{
			return mTDName + "," + (mToService ? "1" : "0") + "," + (mFromService ? "1" : "0") + "," +
				Uri.EscapeDataString(mDisplayName == null ? "" : mDisplayName) + "," +
				Uri.EscapeDataString(mDescription == null ? "" : mDescription) + ";";
		}

		//------------------------------------------------------
		public static String ToString(List<FieldSwitch> fieldSwitches)
		{
			StringBuilder sb = new StringBuilder();
			foreach (FieldSwitch fieldSwitch in fieldSwitches)
			{
				sb.Append(fieldSwitch.ToString());
			}
			return sb.ToString();
		}

		//------------------------------------------------------
		/// <summary>
		/// Parses a switch string in its order. A null or empty string gives an empty list.
		/// </summary>
		public static List<FieldSwitch> ToList(String fieldSwitches)
		{
			List<FieldSwitch> list = new List<FieldSwitch>();
			if (fieldSwitches == null)
			{
				return list;
			}
			foreach (String entry in fieldSwitches.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				String[] parts = entry.Split(',');
				list.Add(new FieldSwitch(parts[0], Uri.UnescapeDataString(parts[4]), Uri.UnescapeDataString(parts[3]), parts[1] == "1", parts[2] == "1"));
			}
			return list;
		}

		//------------------------------------------------------
		/// <summary>
		/// The switches of a string keyed by TDName.
		/// </summary>
		public static Hashtable ToHashtable(String fieldSwitches)
		{
			Hashtable hashtable = new Hashtable();
			foreach (FieldSwitch fieldSwitch in ToList(fieldSwitches))
			{
				hashtable[fieldSwitch.TDName] = fieldSwitch;
			}
			return hashtable;
		}

		//------------------------------------------------------
		public static bool IsDate(FieldSwitch fieldSwitch)
		{
			String name = fieldSwitch.TDName;
			return name == "DS" || name == "DSE" || name == "DSA" ||
				name == "DF" || name == "DFE" || name == "DFA" ||
				isNumbered(name, "DT");
		}

		//------------------------------------------------------
		public static bool IsCost(FieldSwitch fieldSwitch)
		{
			String name = fieldSwitch.TDName;
			return name == "C" || name == "CE" || name == "CA" || name == "CV" ||
				name == "CR" || name == "CRE" || name == "CRA" || name == "CRR" || name == "CRV" ||
				isNumbered(name, "C") || isNumbered(name, "CE") || isNumbered(name, "CA") || isNumbered(name, "CV");
		}

		//------------------------------------------------------
		public static bool IsFlag(FieldSwitch fieldSwitch)
		{
			return fieldSwitch.TDName == "M" || isNumbered(fieldSwitch.TDName, "F");
		}

		//------------------------------------------------------
		public static bool IsNumber(FieldSwitch fieldSwitch)
		{
			return isNumbered(fieldSwitch.TDName, "N");
		}

		//------------------------------------------------------
		public static bool IsText(FieldSwitch fieldSwitch)
		{
			return isNumbered(fieldSwitch.TDName, "T");
		}

		//------------------------------------------------------
		/// <summary>
		/// Variance keys end in "V" (DSV, WV, CRV), or are CV1 to CV10.
		/// </summary>
		public static bool IsVariance(FieldSwitch fieldSwitch)
		{
			return fieldSwitch.TDName.EndsWith("V") || isNumbered(fieldSwitch.TDName, "CV");
		}

		//------------------------------------------------------
		/// <summary>
		/// True for the prefix followed by a number only, so "T12" is numbered "T" but "DT1" is not.
		/// </summary>
		private static bool isNumbered(String name, String prefix)
		{
			int number;
			return name.StartsWith(prefix) && Int32.TryParse(name.Substring(prefix.Length), out number);
		}

		//------------------------------------------------------
		/// <summary>
		/// Default switches for a workspace manager: the fields a SharePoint task list has of its
		/// own go both ways; the others are off.
		/// </summary>
		public static String ManagerFieldSwitches
		{
			get { return buildDefaults(true); }
		}

		//------------------------------------------------------
		/// <summary>
		/// Default switches for a workspace member, as for a manager. Importers switch on the
		/// assignments (AD) and, for Bamboo lists, the milestone (M).
		/// </summary>
		public static String MemberFieldSwitches
		{
			get { return buildDefaults(true); }
		}

		//------------------------------------------------------
		/// <summary>
		/// Default switches for a guest: the same fields, read only.
		/// </summary>
		public static String GuestFieldSwitches
		{
			get { return buildDefaults(false); }
		}

		//------------------------------------------------------
		/// <summary>
		/// Every task field a requestor can share, grouped as the workspace settings show them: a
		/// group field is followed by its estimate, actual and variance fields. Captions are the
		/// project configuration's defaults.
		/// </summary>
		private static String buildDefaults(bool write)
		{
			List<String> names = new List<String>(new String[] {
				"Ord", "WBS", "PWBS", "DN", "N", "AD", "PRI", "St", "M", "PCD", "PCW",
				"DS", "DSE", "DSA", "DSV", "DF", "DFE", "DFA", "DFV",
				"D", "DE", "DA", "DV", "DR", "W", "WE", "WA", "WV", "WR",
				"C", "CE", "CA", "CV", "CR", "CRE", "CRA", "CRV", "CRR" });
			for (int i = 1; i <= 10; i++)
			{
				names.AddRange(new String[] { "C" + i, "CE" + i, "CA" + i, "CV" + i });
			}
			for (int i = 1; i <= 30; i++)
			{
				names.Add("T" + i);
			}
			for (int i = 1; i <= 20; i++)
			{
				names.Add("N" + i);
			}
			for (int i = 1; i <= 10; i++)
			{
				names.Add("DT" + i);
			}
			for (int i = 1; i <= 20; i++)
			{
				names.Add("F" + i);
			}

			List<String> on = new List<String>(new String[] { "DN", "N", "PRI", "St", "PCD", "DS", "DF" });
			List<FieldSwitch> fieldSwitches = new List<FieldSwitch>();
			foreach (String name in names)
			{
				bool active = on.Contains(name);
				fieldSwitches.Add(new FieldSwitch(name, "", GaldaBex.ProjectConfiguration.GetDefaultValue(name), active, active && write));
			}
			return ToString(fieldSwitches);
		}
	}
}
