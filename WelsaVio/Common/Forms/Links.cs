/*
 * Shows and edits the links between one task and its neighbours in a C1FlexGrid. It first filters
 * the collection's links to those that end at the task (successor mode) or start at it
 * (predecessor mode), then adds one grid row per link and keeps the PaintableLink in the row's
 * UserData. To edit a row, call beforeEdit (through GetLink or BeforeEdit) and then
 * checkAfterEdit. beforeEdit sets m_link, m_currentRow and the unit text and fills the lag and
 * lead controls; checkAfterEdit reads the type combo and both controls and writes any change back
 * through ProjectController. The controls' change events record which of the two the user touched
 * last, and mInternalChange hides the class's own writes from those events.
 */
using System;
using System.Windows.Forms;
using GaldaBex;
using MelmeVex;
using MeldaNo;
using WelsaVio.Common.Controls;
using WelsaVio.Common.Palette;
using SymeRix;
using FenvoVan;
using C1.Win.C1FlexGrid;

namespace WelsaVio.Common.Forms
{

	/// <summary>
	/// Most public methods forward to a private counterpart of the same name, so the logic lives in
	/// the private members further down.
	/// </summary>
	public sealed class Links
	{

		/// <summary>
		/// Raised by getLinkString when the mouse is over the header row or outside the data rows.
		/// </summary>
		public delegate void tdeEventHideTooltip();

		public event tdeEventHideTooltip tdeHideTooltip;

		/// <summary>
		/// Raised by getLinkString when the mouse row holds a link whose caption was just built.
		/// </summary>
		public delegate void tdeEventShowTooltip();

		public event tdeEventShowTooltip tdeShowTooltip;

		/// <summary>
		/// Cells are read and written by these column names, so the grid must define columns with
		/// these keys.
		/// </summary>
		private const string colIDKey = "colID";
		private const string colFromTaskKey = "colFromTask";
		private const string colTaskNameKey = "colTaskName";
		private const string colTypeKey = "colType";
		private const string colLagKey = "colLag";
		private const string colLeadKey = "colLead";
		/// <summary>
		/// These values follow the order in which loadCombo adds the type captions and in which
		/// getLinkSubType reads them back.
		/// </summary>
		private const int cFinishToStartKey = 0;
		private const int cFinishToFinishKey = 1;
		private const int cStartToStartKey = 2;
		private const int cStartToFinishKey = 3;

		public C1FlexGrid LinkGrid
		{
			get
			{
				return m_linkGrid;
			}
			set
			{
				m_linkGrid = value;
			}
		}

		public Infragistics.Win.UltraWinEditors.UltraComboEditor ComboBox
		{
			get
			{
				return m_comboBox;
			}
			set
			{
				m_comboBox = value;
			}
		}

		public System.Collections.ArrayList ChangedLinks
		{
			get
			{
				return m_changedLinks;
			}
			set
			{
				m_changedLinks = value;
			}
		}

		public C1.Win.C1FlexGrid.Row CurrentRow
		{
			get
			{
				return m_currentRow;
			}
			set
			{
				m_currentRow = value;
			}
		}

		public int CurrentIndex
		{
			get
			{
				return m_currentIndex;
			}
			set
			{
				m_currentIndex = value;
			}
		}

		public DurationControl LagControl
		{
			get
			{
				return mLagControl;
			}
			set
			{
				mLagControl = value;
				// Subscribing here is what lets setLag know whether the user last edited the lag
				// or the lead control. A null control is stored without subscribing.
				if (mLagControl != null)
				{
					mLagControl.tdeValueChanged += new DurationControl.tdeEventValueChanged(mLagControl_tdeValueChanged);
				}
			}
		}

		public DurationControl LeadControl
		{
			get
			{
				return mLeadControl;
			}
			set
			{
				mLeadControl = value;
				if (mLeadControl != null)
				{
					mLeadControl.tdeValueChanged += new DurationControl.tdeEventValueChanged(mLeadControl_tdeValueChanged);
				}
			}
		}
		private C1FlexGrid m_linkGrid = new C1FlexGrid();
		/// <summary>
		/// Holds the last result of either filter method, replaced on each call.
		/// </summary>
		private System.Collections.ArrayList m_links = new System.Collections.ArrayList();
		private System.Collections.ArrayList m_changedLinks = new System.Collections.ArrayList();
		private System.Collections.ArrayList m_deletedLinks = new System.Collections.ArrayList();
		private System.Collections.ArrayList m_filteredLinks = new System.Collections.ArrayList();

		#region STRING ARRAY AND STRING DEFINTIONS FOR LINKS
		private static string s_FinishToStart;
		private static string s_StartToFinish;
		private static string s_StartToStart;
		private static string s_FinishToFinish;

		private static string sNoSuccLinksCaption;
		private static string sNoPredLinksCaption;

		private static string sFinishToStartCaption;
		private static string sFinishToStartWithLeadCaption;
		private static string sFinishToStartWithLagCaption;

		private static string sFinishToFinishCaption;
		private static string sFinishToFinishWithLeadCaption;
		private static string sFinishToFinishWithLagCaption;

		private static string sStartToStartCaption;
		private static string sStartToStartWithLeadCaption;
		private static string sStartToStartWithLagCaption;

		private static string sStartToFinishCaption;
		private static string sStartToFinishWithLeadCaption;
		private static string sStartToFinishWithLagCaption;
		#endregion STRING ARRAY AND STRING DEFINTIONS FOR LINKS

		private WelsaVio.Common.Palette.PaintableCollection m_paintables;
		private WelsaVio.Common.Palette.PaintableTask m_paintable;
		private SymeRix.Project m_currentProject;
		private LinksEnum m_linkEnum;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor m_comboBox;
		private C1.Win.C1FlexGrid.Row m_currentRow;
		private int m_currentIndex;
		private WelsaVio.Common.Palette.PaintableLink m_link;

		private WelsaVio.Common.Controls.DurationControl mLagControl;
		private WelsaVio.Common.Controls.DurationControl mLeadControl;

		private MelmeVex.Duration.DISPLAYFORMAT mCurrentDurationUnit;
		/// <summary>
		/// Unit abbreviation appended to displayed numbers. beforeEdit replaces it with the
		/// abbreviation for the selected link's sink task.
		/// </summary>
		private string mCurrentDurationString = GaldaBex.ProjectConfiguration.DurationUnitAbbreviations[0];
		/// <summary>
		/// These two flags are set only by the user-driven change events and are read by setLag to
		/// choose which duration to store.
		/// </summary>
		private bool mLagControlLastUsed;
		private bool mLeadControlLastUsed;
		/// <summary>
		/// True while this class writes into the controls itself, so the change handlers leave the
		/// last-used flags alone.
		/// </summary>
		private bool mInternalChange;
		
		public Links(WelsaVio.Common.Palette.PaintableCollection Paintables, WelsaVio.Common.Palette.IPaintable Task, LinksEnum linkEnum)
		{
			// setSubType later reaches the project through m_paintables, so editing needs this
			// constructor rather than the one-argument form.
			m_paintables = Paintables;
			m_paintable = (WelsaVio.Common.Palette.PaintableTask)Task;
			m_currentProject = Paintables.WorkingContext.CurrentProject;
			m_linkEnum = linkEnum;
		}

		public Links(WelsaVio.Common.Palette.IPaintable Task)
		{
			// Sets only the task. m_paintables, m_currentProject and m_linkEnum stay at their
			// defaults, so beforeEdit resolves no link and setSubType cannot run.
			m_paintable = (WelsaVio.Common.Palette.PaintableTask)Task;
		}

		public string GetSuccLinkNameString(System.Collections.ArrayList filteredLinks)
		{
			return getSuccLinkNameString(filteredLinks);
		}

		public string GetPredLinkNameString(System.Collections.ArrayList filteredLinks)
		{
			return getPredLinkNameString(filteredLinks);
		}

		public void LoadGridWithSuccessorLinks(System.Collections.ArrayList links)
		{
			loadGridWithSuccessorLinks(links);
		}

		public void LoadGridWithPredecessorLinks(System.Collections.ArrayList links)
		{
			loadGridWithPredecessorLinks(links);
		}

		public System.Collections.ArrayList GetFilteredPredecessorLinks(WelsaVio.Common.Palette.PaintableCollection Paintables)
		{
			return getPredecessorFilteredLinks(Paintables);
		}

		public System.Collections.ArrayList GetFilteredSuccessorLinks(WelsaVio.Common.Palette.PaintableCollection Paintables)
		{
			return getSuccessorFilteredLinks(Paintables);
		}

		public string GetLinkSubTypeString(SymeRix.Link.SubTypes subTypeEnum)
		{
			return getLinkSubTypeString(subTypeEnum);
		}

		public SymeRix.Link.SubTypes GetLinkSubType(string data)
		{
			return getLinkSubType(data);
		}

		public void LoadCombo()
		{
			loadCombo();
		}

		public WelsaVio.Common.Palette.PaintableLink GetCurrentSelectedPredLink(int row)
		{
			return getCurrentSelectedPredLink(row);
		}

		public WelsaVio.Common.Palette.PaintableLink GetCurrentSelectedSuccLink(int row)
		{
			return getCurrentSelectedSuccLink(row);
		}

		public WelsaVio.Common.Palette.PaintableLink BeforeEdit(int row)
		{
			return beforeEdit(row);
		}

		public void CheckAfterEdit(WelsaVio.Common.Palette.PaintableLink link)
		{
			checkAfterEdit(link);
		}

		public void DeleteLink(WelsaVio.Common.Palette.PaintableLink link)
		{
			deleteLink(link);
		}

		public WelsaVio.Common.Palette.PaintableLink GetLink(int row)
		{
			return getLink(row);
		}

		public string GetLinkString()
		{
			return getLinkString();
		}

		public void LinkToGrid(WelsaVio.Common.Palette.PaintableLink link)
		{
			linkToGrid(link);
		}

		public void SetControlData(int rowIndex)
		{
			setControlData(rowIndex);
		}

		public WelsaVio.Common.Palette.PaintableLink GetLinkAfterDelete(int rowIndex)
		{
			return getLinkAfterDelete(rowIndex);
		}

		private WelsaVio.Common.Palette.PaintableLink getLinkAfterDelete(int row)
		{

			// Re-selecting through getLink also refreshes m_link, m_currentRow and the controls
			// for the row that now sits at this index.
			WelsaVio.Common.Palette.PaintableLink returnLink = null;
			returnLink = getLink(row);
			return returnLink;

		}

		private string getDisplayDuration(PaintableLink link)
		{
			// The unit follows the display format of the link's sink task, not the source. The
			// cast to PaintableTask requires the sink to be one.
			PaintableTask pt = (PaintableTask)link.Sink;

			// The enum value indexes the abbreviation array, so each display format needs a
			// matching entry at its numeric position.
			string unit  = GaldaBex.ProjectConfiguration.DurationUnitAbbreviations[(int)pt.Duration.DisplayFormat];

			return unit;
		}

		private void linkToGrid(PaintableLink link)
		{
			Duration link_lag = link.Lag;
			// The stored lag is in working time. It is converted to relative time before it is
			// formatted, which is the inverse of what parseLagString does.
			link_lag = link.TimeTable.WorkingToRelative(link_lag);
			string s = getDurationNumber(mCurrentDurationUnit, link_lag);
			
			// The sign decides the column: a positive lag goes to the lag column, while zero or
			// negative goes to the lead column. The other column keeps its previous text.
			if (link.Lag.InMinutesOnly > 0)
			{
				m_currentRow[colLagKey] = s+" "+mCurrentDurationString;
			}
			else
			{
				m_currentRow[colLeadKey] = s + " " + mCurrentDurationString;
			}

		}

		private string getDurationNumber(Duration.DISPLAYFORMAT df, Duration linkLag)
		{
			string retVal="";
			double i = 0;
			int i1 = 0;
			// A format outside the listed cases leaves i at 0, so the result is "0". Weeks and
			// months are shown as a count of days.
			switch (df)
			{
				case Duration.DISPLAYFORMAT.Minutes:
					//Convert the minutes to their whole minutes
					i = linkLag.InMinutesOnly;
					break;
				case Duration.DISPLAYFORMAT.Hours:
					//Convert the minutes to whole hours
					i = linkLag.InHours;
					break;
				case Duration.DISPLAYFORMAT.Days:
				case Duration.DISPLAYFORMAT.Weeks:
				case Duration.DISPLAYFORMAT.Months:
					{
						//Convert the minutes to whole days
						i = linkLag.InDays;
						break;
					}
			}
			// Convert.ToInt32 rounds to the nearest integer, with halves going to the even
			// neighbour: 2.6 hours gives "3", 2.5 gives "2" and 3.5 gives "4".
			i1 = System.Convert.ToInt32(i);
			retVal = i1.ToString();
			// For a negative duration the rounded number is negated once more after formatting.
			if (linkLag.InMinutesOnly < 0)
			{
				//have to add a negative sign to the beginning of the number
				int num = int.Parse(retVal);
				num = -num; //make it negative
				//Convert back to a string
				retVal = num.ToString();
			}

			return retVal;
		}

		private void setControlData(int row)
		{
			// Row 0 is the grid's header row, so it is skipped. A cell holding no string gives
			// null text to the control.
			if (row > 0)
			{
				mInternalChange = true;
				string s = (string)m_linkGrid[row, colLagKey];
				string s1 = (string)m_linkGrid[row, colLeadKey];
				mLeadControl.tdpFullText = s1;
				mLagControl.tdpFullText = s;
				mInternalChange = false;
			}
		}


		private WelsaVio.Common.Palette.PaintableLink beforeEdit(int row)
		{

			// When row is below 1, m_link keeps whatever link was selected before, and the unit
			// below is taken from that link.
			if (row >= 1)
			{
				switch (m_linkEnum)
				{
					case LinksEnum.Predecessor:
						{
							m_link = getCurrentSelectedPredLink(row);
							break;
						}

					case LinksEnum.Successor:
						{
							m_link = getCurrentSelectedSuccLink(row);
							break;
						}
				}
			}
			if (row > 0)
			{
				m_currentRow = m_linkGrid.Rows[row];
			}
			// The unit is set before setControlData so that later writes of "0 unit" text use the
			// selected link's unit.
			mCurrentDurationString = getDisplayDuration(m_link);
			setControlData(row);
			return m_link;

		}

		private void checkAfterEdit(WelsaVio.Common.Palette.PaintableLink link)
		{

			Logger.EnteringMethod();
			// Compares the combo type and both parsed durations with the link. Only when something
			// differs does it zero the grid and controls, store the lag, and then store the
			// subtype.
			if (link != null)
			{
				// Reads the type text from m_currentRow, so beforeEdit must already have run for
				// this row.
				SymeRix.Link.SubTypes subType = getLinkSubType((string)m_currentRow[colTypeKey]);
				string lagstr=mLagControl.tdpFullText;
				MelmeVex.Duration lag = parseLagString(lagstr);
				string leadstr=mLeadControl.tdpFullText;
				MelmeVex.Duration lead = parseLeadString(leadstr);

				// Whether or not anything changed, linkToGrid then rewrites the lag or lead cell
				// from m_link.
				if (link.SubType != subType || link.Lag != lag || link.Lag != lead)
				{
					clearGridAndControls();
					setLag(lag,lead);
					setSubType(subType);
				}
			}

			// Switch back to user's perspective with the appropriate sign.
			linkToGrid(m_link);

			Logger.ExitingMethod();
		}

		private Duration parseLeadString(string lead)
		{
			// The lead control shows a positive amount, so a minus sign is added before parsing:
			// "2 d" is parsed as "-2 d", a negative lag.
			lead = "-" + lead;
			Duration ret = BelteVel.UIModelLib.DurationFromUIToModel(lead);
			if (ret != null)
			{
				// Converts the relative duration into working time on m_link's timetable, so
				// m_link must be set. A null parse result is returned unchanged.
				ret.SetTo(this.m_link.TimeTable.RelativeToWorking(ret));
			}
			return ret;
		}

		private Duration parseLagString(string lag)
		{
			// Unlike the lead text, this is parsed with no sign added.
			Duration ret = BelteVel.UIModelLib.DurationFromUIToModel(lag);
			if (ret != null)
			{
				ret.SetTo(this.m_link.TimeTable.RelativeToWorking(ret));
			}
			return ret;
		}

		private void clearGridAndControls()
		{
			// The flag keeps these writes from registering as user edits in the change handlers.
			mInternalChange = true;
			mLeadControl.tdpFullText = "0 " + mCurrentDurationString;
			mLagControl.tdpFullText = "0 " + mCurrentDurationString;
			m_currentRow[colLeadKey] = "0 " + mCurrentDurationString;
			m_currentRow[colLagKey] = "0 " + mCurrentDurationString;
			mInternalChange = false;
		}

		private bool setSubType(SymeRix.Link.SubTypes subType)
		{
			// The link path is recomputed for the new type before the project model is asked to
			// change it.
			m_link.ComputeLinkPath(subType);
			bool b = SymeRix.ProjectController.ChangeLinkSubType(m_paintables.WorkingContext.CurrentProject, m_link.Link, subType);

			return b;
		}

		private bool setLag(Duration lagDuration, Duration leadDuration)
		{
			bool ret = false;
			// The positive lag is stored only when the lag control was edited last.
			if (mLagControlLastUsed && lagDuration != null && lagDuration.InMinutesOnly > 0)
			{
				ret = SymeRix.ProjectController.ChangeLag(this.m_link.Project, this.m_link.Link, lagDuration);
			}
			// The negative lead is stored only when the lead control was edited last, using the
			// same ChangeLag call, because a lead is stored as a negative lag.
			if (mLeadControlLastUsed && leadDuration != null && leadDuration.InMinutesOnly < 0)
			{
				ret = SymeRix.ProjectController.ChangeLag(this.m_link.Project, this.m_link.Link, leadDuration);
			}
			// When both parsed values are zero, a zero lag is stored whichever control was used.
			// With several matches, ret keeps the result of the last call made.
			if (lagDuration != null && leadDuration != null && lagDuration.InMinutesOnly == 0 && leadDuration.InMinutesOnly == 0)
			{
				ret = SymeRix.ProjectController.ChangeLag(this.m_link.Project, this.m_link.Link, lagDuration);
			}
			return ret;
		}

		private WelsaVio.Common.Palette.PaintableLink getLink(int row)
		{
			Logger.EnteringMethod();
			// A grid with only its header row holds no links, so null is returned without touching
			// m_link.
			if (this.m_linkGrid.Rows.Count<=1)
			{
				return null;
			}

			m_link = beforeEdit(row);

			Logger.ExitingMethod();
			return m_link;

		}

		/// <summary>
		/// Rows are appended after any rows the grid already holds. Each row shows the link's
		/// source task, the task whose link ends at this one.
		/// </summary>
		private void loadGridWithSuccessorLinks(System.Collections.ArrayList links)
		{
			Logger.EnteringMethod();
			foreach (PaintableLink pl in links)
			{
				Duration lag = pl.Lag;
				lag = pl.TimeTable.WorkingToRelative(lag);
				string subTypeString = getLinkSubTypeString(pl.SubType);
				C1.Win.C1FlexGrid.Row r = m_linkGrid.Rows.Add();
				// Fixed row height of 21.
				r.Height = 21;
				r[colIDKey] = pl.Source.Ordinal;//Gets the ordinal of the predecessor
				r[colTaskNameKey] = pl.Source.DisplayName;//Gets the predecessor task name
				r[colTypeKey] = subTypeString;
				r[colLagKey] = pl.DisplayLag;
				r[colLeadKey] = pl.DisplayLead;
				// The link object travels with the row, so re-sorting does not break the lookup
				// from row to link.
				r.UserData = pl;

			}

			//sort ascending by ID
			m_linkGrid.Sort(C1.Win.C1FlexGrid.SortFlags.Ascending, 0);
			Logger.ExitingMethod();
		}

		private void loadGridWithPredecessorLinks(System.Collections.ArrayList links)
		{
			Logger.EnteringMethod();
			foreach (PaintableLink pl in links)
			{
				Duration lag = pl.Lag;
				lag = pl.TimeTable.WorkingToRelative(lag);
				string subTypeString = getLinkSubTypeString(pl.SubType);
				C1.Win.C1FlexGrid.Row r = m_linkGrid.Rows.Add();
				r.Height = 21;
				// In this view each row shows the link's sink task, the task this one links to.
				r[colIDKey] = pl.Sink.Ordinal;//Gets the ordinal of the successor
				r[colTaskNameKey] = pl.Sink.DisplayName;//Gets the succ task name
				r[colTypeKey] = subTypeString;
				r[colLagKey] = pl.DisplayLag;
				r[colLeadKey] = pl.DisplayLead;
				r.UserData = pl;

			}

			//sort ascending by ID
			m_linkGrid.Sort(C1.Win.C1FlexGrid.SortFlags.Ascending, 0);
			Logger.ExitingMethod();
		}

		private string getLinkSubTypeString(SymeRix.Link.SubTypes subTypeEnum)
		{
			Logger.EnteringMethod();

			string linkString = "";
			// An unlisted subtype leaves the empty string.
			switch (subTypeEnum)
			{
				case SymeRix.Link.SubTypes.FinishToStart:
					linkString = s_FinishToStart;
					break;
				case SymeRix.Link.SubTypes.StartToFinish:
					linkString = s_StartToFinish;
					break;
				case SymeRix.Link.SubTypes.StartToStart:
					linkString = s_StartToStart;
					break;
				case SymeRix.Link.SubTypes.FinishToFinish:
					linkString = s_FinishToFinish;
					break;
			}

			Logger.ExitingMethod();
			return linkString;
		}

		private SymeRix.Link.SubTypes getLinkSubType(string data)
		{

			Logger.EnteringMethod();

			// Needs at least four combo items, laid out as loadCombo adds them: finish-start,
			// finish-finish, start-start, start-finish.
			object[] items = m_comboBox.Items.All;

			if (data == items[0].ToString())
			{
				return SymeRix.Link.SubTypes.FinishToStart;
			}
			else if (data == items[1].ToString())
			{
				return SymeRix.Link.SubTypes.FinishToFinish;
			}
			else if (data == items[2].ToString())
			{
				return SymeRix.Link.SubTypes.StartToStart;
			}
			else if (data == items[3].ToString())
			{
				return SymeRix.Link.SubTypes.StartToFinish;
			}

			// Text that matches none of the four captions falls back to finish-to-start.
			Logger.ExitingMethod();
			return SymeRix.Link.SubTypes.FinishToStart;

		}

		private System.Collections.ArrayList  getSuccessorFilteredLinks(WelsaVio.Common.Palette.PaintableCollection paintables)
		{
			Logger.EnteringMethod();

			System.Collections.ArrayList temp = new System.Collections.ArrayList();
			foreach (PaintableLink pl in paintables.Links)
			{
				// Keeps links that end at this task. The result also replaces m_links.
				if (pl.Sink == m_paintable)
				{
					temp.Add(pl);
				}
			}
			m_links = temp;
			Logger.ExitingMethod();
			return temp;

		}

		private System.Collections.ArrayList getPredecessorFilteredLinks(WelsaVio.Common.Palette.PaintableCollection paintables)
		{
			Logger.EnteringMethod();

			System.Collections.ArrayList temp = new System.Collections.ArrayList();
			foreach (PaintableLink pl in paintables.Links)
			{
				// Keeps links that start at this task. The result also replaces m_links.
				if (pl.Source == m_paintable)
				{
					temp.Add(pl);
				}
			}
			m_links = temp;
			Logger.ExitingMethod();
			return temp;

		}

		/// <param name="row">The row of the currently selected link</param>
		private WelsaVio.Common.Palette.PaintableLink getCurrentSelectedSuccLink(int row)
		{
			Logger.EnteringMethod();
			// The grid is indexed without a range check.
			C1.Win.C1FlexGrid.Row r = m_linkGrid.Rows[row];
			WelsaVio.Common.Palette.PaintableLink link = (WelsaVio.Common.Palette.PaintableLink)r.UserData;
			Logger.ExitingMethod();
			return link;
		}

		private WelsaVio.Common.Palette.PaintableLink getCurrentSelectedPredLink(int row)
		{
			Logger.EnteringMethod();
			WelsaVio.Common.Palette.PaintableLink link = null;

			// A row past the last grid row yields null instead of a link.
			if (row <= this.m_linkGrid.Rows.Count - 1)
			{
				C1.Win.C1FlexGrid.Row r = m_linkGrid.Rows[row];
				link = (WelsaVio.Common.Palette.PaintableLink)r.UserData;
			}
			return link;
		}

		private void deleteLink(WelsaVio.Common.Palette.PaintableLink link)
		{

			// Removes the link from the project through m_link's project, then drops m_currentRow,
			// so beforeEdit must first have selected this same link's row.
			bool b = SymeRix.ProjectController.Remove(this.m_link.Project, link.Link.ID);
			m_linkGrid.Rows.Remove(m_currentRow);

		}


		private string getDurationNumString(Duration.DISPLAYFORMAT df, Duration lag)
		{
			// Same rounding and sign handling as getDurationNumber. For formats outside the listed
			// cases the result is "0".
			string ret = "0";
			double i = 0;
			int i1 = 0;
			switch (df)
			{
				case Duration.DISPLAYFORMAT.Minutes:
					//Convert the minutes to their whole minutes
					i = lag.InMinutesOnly;
					break;
				case Duration.DISPLAYFORMAT.Hours:
					//Convert the minutes to whole hours
					i = lag.InHours;
					break;
				case Duration.DISPLAYFORMAT.Days:
				case Duration.DISPLAYFORMAT.Weeks:
				case Duration.DISPLAYFORMAT.Months:
					{
						//Convert the minutes to whole days
						i = lag.InDays;
						break;
					}
			}
			i1 = System.Convert.ToInt32(i);
			ret = i1.ToString();
			if (lag.InMinutesOnly < 0)
			{
				//have to add a negative sign to the beginning of the number
				int num = int.Parse(ret);
				num = -num; //make it negative
				//Convert back to a string
				ret = num.ToString();
			}

			return ret;
		}

		/// <summary>
		/// returns a 4 string array for use with the successors link grid)
		/// </summary>
		private string[] getRegularLinkStringArray(PaintableLink pl)
		{

			string sSinkName = "";
			string sSourceName = "";
			string lag = "";
			string sUnits = "";

			// Both directions use the same layout: source name, sink name, display lag, then sink
			// unit.
			string[] retStrings = new string[4];

			sSinkName = pl.Sink.DisplayName;
			sSourceName = pl.Source.DisplayName;

			sUnits = this.getDisplayDuration(pl);
			string lead = pl.DisplayLead;
			lag = pl.DisplayLag;

			switch (m_linkEnum)
			{
				case LinksEnum.Predecessor:
					{
						retStrings[0] = sSourceName;
						retStrings[1] = sSinkName;
						retStrings[2] = lag; 
						retStrings[3] = sUnits;   
						break;
					}
				case LinksEnum.Successor:
					{
						retStrings[0] = sSourceName;
						retStrings[1] = sSinkName;
						retStrings[2] = lag;
						retStrings[3] = sUnits;
						break;
					}
			}
			return retStrings;
		}

		/// <summary>
		/// Returns a 4 string array (for use with the successors link list)
		/// </summary>
		private string[] getLeadLagStringArray(PaintableLink pl)
		{
			string sSinkName = "";
			string sSourceName = "";
			string s = "";
			MelmeVex.Duration d = pl.Lag;
			d = pl.TimeTable.WorkingToRelative(d);

			// The order depends on direction. Predecessor mode gives source, lag, units, sink;
			// successor mode gives sink, lag, units, source.
			string[] retStrings = new string[4];

			sSinkName = pl.Sink.DisplayName;
			sSourceName = pl.Source.DisplayName;

			string unit = this.getDisplayDuration(pl);
			s = pl.DisplayLag;

			switch (m_linkEnum)
			{
				case LinksEnum.Predecessor:
					{
						retStrings[0] = sSourceName;
						retStrings[1] = s;
						retStrings[2] = pl.DisplayDurationUnits;
						retStrings[3] = sSinkName;

						break;
					}
				case LinksEnum.Successor:
					{
						retStrings[0] = sSinkName;
						retStrings[1] = s;
						retStrings[2] = pl.DisplayDurationUnits;
						retStrings[3] = sSourceName;

						break;
					}
			}
			return retStrings;
		}

		private string getQualifiedLinkString(WelsaVio.Common.Palette.PaintableLink link)
		{
			// The caption is chosen by subtype and lag sign. For example, a finish-to-start link
			// with a lag of -60 minutes gets the finish-to-start-with-lead caption.
			// Finish-to-finish with zero or negative lag and start-to-start with zero lag return
			// an empty string.
			string lagLabel = "";

			switch (link.Link.SubType)
			{
				case SymeRix.Link.SubTypes.FinishToStart:
					if (link.Lag.InMinutesOnly == 0)
					{
						getRegularLinkStringArray(link);
						lagLabel = GaldaBex.UIConfiguration.FinishToStartCaption;
					}
					else
					{
						getLeadLagStringArray(link);
						if (link.Lag.InMinutesOnly > 0)
						{
							lagLabel = GaldaBex.UIConfiguration.FinishToStartWithLagCaption;
						}
						else
						{
							lagLabel = GaldaBex.UIConfiguration.FinishToStartWithLeadCaption;
						}

					}
					break;
				case SymeRix.Link.SubTypes.FinishToFinish:
					if (link.Lag.InMinutesOnly == 0)
					{
						getRegularLinkStringArray(link);
					}
					else
					{
						getLeadLagStringArray(link);
						if (link.Lag.InMinutesOnly > 0)
						{
							lagLabel = GaldaBex.UIConfiguration.FinishToFinishWithLagCaption;
						}
					}
					break;
				case SymeRix.Link.SubTypes.StartToStart:
					if (link.Lag.InMinutesOnly == 0)
					{
						getRegularLinkStringArray(link);
					}
					else
					{
						getLeadLagStringArray(link);
						if (link.Lag.InMinutesOnly > 0)
						{
							lagLabel = GaldaBex.UIConfiguration.StartToStartWithLagCaption;
						}
						else
						{
							lagLabel = GaldaBex.UIConfiguration.StartToStartWithLeadCaption;
						}
					}
					break;
				case SymeRix.Link.SubTypes.StartToFinish:
					if (link.Lag.InMinutesOnly == 0)
					{
						getRegularLinkStringArray(link);
						lagLabel = GaldaBex.UIConfiguration.StartToFinishCaption;
					}
					else
					{
						getLeadLagStringArray(link);
						if (link.Lag.InMinutesOnly > 0)
						{
							lagLabel = GaldaBex.UIConfiguration.StartToFinishWithLagCaption;
						}
						else
						{
							lagLabel = GaldaBex.UIConfiguration.StartToFinishWithLeadCaption;
						}
					}
					break;

			}

			return lagLabel;
		}

		private string getLinkString()
		{
			WelsaVio.Common.Palette.PaintableLink link = null;
			String lagString = "";
			// MouseRow gives the row under the pointer. Rows at or below 0 hide the tooltip. A
			// data row whose UserData holds no link returns an empty string and raises neither
			// event.
			int row = m_linkGrid.MouseRow;
			if (row > 0)
			{
				C1.Win.C1FlexGrid.Row r = m_linkGrid.Rows[row];
				if (r != null)
				{
					link = (WelsaVio.Common.Palette.PaintableLink)r.UserData;
					if (link != null)
					{
						lagString = getQualifiedLinkString(link);
						// show tooltip
						if (tdeShowTooltip != null)
						{
							tdeShowTooltip();
						}
					}
				}
			}
			else
			{
				// hide tooltip
				if (tdeHideTooltip != null)
				{
					tdeHideTooltip();
				}
			}
			return lagString;
		}

		/// <summary>
		/// getLinkSubType depends on this order. Each call appends four more items, and the
		/// comparisons only read the first four.
		/// </summary>
		private void loadCombo()
		{
			Logger.EnteringMethod();
			m_comboBox.Items.Add(s_FinishToStart);
			m_comboBox.Items.Add(s_FinishToFinish);
			m_comboBox.Items.Add(s_StartToStart);
			m_comboBox.Items.Add(s_StartToFinish);

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Returns a string concatenation of the successor link names
		/// </summary>
		/// <param name="filteredLinks">The filtered link list</param>
		private string getSuccLinkNameString(System.Collections.ArrayList filteredLinks)
		{

			string temp = null;
			int index = 0;

			// An empty list returns the no-links caption instead of null.
			if (filteredLinks.Count == 0)
			{
				temp = sNoSuccLinksCaption;
				return temp;
			}

			foreach (PaintableLink pl in filteredLinks)
			{
				// index counts only the names already written with a trailing separator. For links
				// from tasks A, B and C, the text grows "A, ", then "A, B, ", then "A, B, C".
				if ((filteredLinks.Count == 1) | (index == filteredLinks.Count - 1))
				{
					temp += pl.Source.DisplayName;
				}
				else
				{
					temp += (pl.Source.DisplayName + ", ");
					index++;
				}
			}
			return temp;

		}
		/// <summary>
		/// Returns a concatenation of the strings of all the predecessors
		/// </summary>
		private string getPredLinkNameString(System.Collections.ArrayList filteredLinks)
		{
			string temp = null;
			int index = 0;

			if (filteredLinks.Count == 0)
			{
				// An empty list returns the no-links caption. Otherwise sink names are joined with
				// ", " in list order.
				temp = sNoPredLinksCaption;
				return temp;
			}

			foreach (PaintableLink pl in filteredLinks)
			{
				if ((filteredLinks.Count == 1) | (index == filteredLinks.Count - 1))
				{
					temp += pl.Sink.DisplayName;
				}
				else
				{
					temp += (pl.Sink.DisplayName + ", ");
					index++;
				}
			}
			return temp;

		}

		private void mLagControl_tdeValueChanged()
		{
			// Edits made by the user mark the lag control as the one to store; writes made by this
			// class while mInternalChange is set are ignored.
			if (!mInternalChange)
			{
				mLagControlLastUsed = true;
				mLeadControlLastUsed = false;
			}

		}

		private void mLeadControl_tdeValueChanged()
		{
			// Mirrors the lag handler, so the lead becomes the duration setLag stores.
			if (!mInternalChange)
			{
				mLagControlLastUsed = false;
				mLeadControlLastUsed = true;
			}
		}
	}
}
