/*
 * Holds one task's data as a flat set of fields behind properties. It covers the server identity
 * and links to a parent and a predecessor, the creation, modification and completion stamps, and
 * the schedule, duration, work and cost figures. It also has numbered custom text, number, cost,
 * date and flag slots. Most properties store and return a private field with no checks, so each
 * value is whatever a caller last set. The exceptions derive or normalize: ServerID is fixed by
 * the constructor, the Has properties turn a field into a yes or no, Date1 to Date10 hide invalid
 * dates and call ClearUTC on set, and HasDuration measures from start to finish.
 */
using MelmeVex;
using ValsaFen;
using SymeRix;
namespace ValsaFen.Implementations.Common { 
/// <summary>
/// Basic data about a task
/// </summary>
public partial class PartialTaskData {
	/// <summary>
	/// Assigned only by the constructor and exposed through a getter with no setter, so a task's
	/// server ID cannot be changed through this class's public members.
	/// </summary>
	private string mServerID;
	private string mServerURL;
	/// <summary>
	/// Null and empty are treated alike: HasServerParentID and HasServerPredecessorID report false
	/// for either.
	/// </summary>
	private string mServerParentID;
	private string mServerPredecessorID;

 	//<server last change>
	private string mCreatedBy;
	/// <summary>
	/// No initializer, so these stamps stay null until set, unlike m_dateStart and the other main
	/// dates, which start as ISODateTime("") instances.
	/// </summary>
	private ISODateTime mCreatedOn;

	/// <summary>
	/// Filled by the constructor from its modifiedBy and modifiedOn arguments, then replaceable
	/// through ModifiedBy and ModifiedOn.
	/// </summary>
	private string m_modifiedBy;
	private ISODateTime m_modifiedOn;

	/// <summary>
	/// Like the created stamps, these are null until a caller sets them, and nothing here ties them
	/// to Status.
	/// </summary>
	private string mCompletedBy;
	private ISODateTime mCompletedOn;
 	//</server last change>

	private int m_ordinal;
	private string m_displayName;
	private string m_description;
	private int m_priority;
	private string m_wbs;
	private string m_parentWBS;
	/// <summary>
	/// Stored as given with no range check, so any double, including values above 100 or below
	/// zero, passes through unchanged.
	/// </summary>
	private double m_durationPercentComplete;
	private double m_workPercentComplete;
	/// <summary>
	/// The cost figures are independent: no member derives CostVariance from CostEstimate and
	/// CostActual, or the resource totals from anything, so each holds only what was last assigned.
	/// </summary>
	private double mCost;
	private double mCostEstimate;
	private double mCostActual;
	private double mCostVariance;
	private double mCostResource;
	private double mCostResourceEstimate;
	private double mCostResourceActual;
	private double mCostResourceVariance;
	private double mCostResourceRemaining;
	/// <summary>
	/// HasBasecampAssignment reads this field; null, empty and the literal "0" all count as
	/// unassigned.
	/// </summary>
	private string mAssignedTo;
	/// <summary>
	/// Thirty text slots, Text1 to Text30, each null until set.
	/// </summary>
	private string m_text1;
	private string m_text2;
	private string m_text3;
	private string m_text4;
	private string m_text5;
	private string m_text6;
	private string m_text7;
	private string m_text8;
	private string m_text9;
	private string m_text10;
	private string m_text11;
	private string m_text12;
	private string m_text13;
	private string m_text14;
	private string m_text15;
	private string m_text16;
	private string m_text17;
	private string m_text18;
	private string m_text19;
	private string m_text20;
	private string m_text21;
	private string m_text22;
	private string m_text23;
	private string m_text24;
	private string m_text25;
	private string m_text26;
	private string m_text27;
	private string m_text28;
	private string m_text29;
	private string m_text30;
	/// <summary>
	/// Twenty integer slots, Number1 to Number20, defaulting to zero.
	/// </summary>
	private int m_number1;
	private int m_number2;
	private int m_number3;
	private int m_number4;
	private int m_number5;
	private int m_number6;
	private int m_number7;
	private int m_number8;
	private int m_number9;
	private int m_number10;
	private int m_number11;
	private int m_number12;
	private int m_number13;
	private int m_number14;
	private int m_number15;
	private int m_number16;
	private int m_number17;
	private int m_number18;
	private int m_number19;
	private int m_number20;
	/// <summary>
	/// Forty numeric slots in four blocks of ten (plain, estimate, actual and variance); no block
	/// is computed from another.
	/// </summary>
	private double m_cost1;
	private double m_cost2;
	private double m_cost3;
	private double m_cost4;
	private double m_cost5;
	private double m_cost6;
	private double m_cost7;
	private double m_cost8;
	private double m_cost9;
	private double m_cost10;
	private double m_costEstimate1;
	private double m_costEstimate2;
	private double m_costEstimate3;
	private double m_costEstimate4;
	private double m_costEstimate5;
	private double m_costEstimate6;
	private double m_costEstimate7;
	private double m_costEstimate8;
	private double m_costEstimate9;
	private double m_costEstimate10;
	private double m_costActual1;
	private double m_costActual2;
	private double m_costActual3;
	private double m_costActual4;
	private double m_costActual5;
	private double m_costActual6;
	private double m_costActual7;
	private double m_costActual8;
	private double m_costActual9;
	private double m_costActual10;
	private double m_costVariance1;
	private double m_costVariance2;
	private double m_costVariance3;
	private double m_costVariance4;
	private double m_costVariance5;
	private double m_costVariance6;
	private double m_costVariance7;
	private double m_costVariance8;
	private double m_costVariance9;
	private double m_costVariance10;
	/// <summary>
	/// Ten custom dates, null by default; unlike the main dates, they are read and written through
	/// the filtering in Date1 to Date10.
	/// </summary>
	private ISODateTime m_date1;
	private ISODateTime m_date2;
	private ISODateTime m_date3;
	private ISODateTime m_date4;
	private ISODateTime m_date5;
	private ISODateTime m_date6;
	private ISODateTime m_date7;
	private ISODateTime m_date8;
	private ISODateTime m_date9;
	private ISODateTime m_date10;
	/// <summary>
	/// Twenty flags, Flag1 to Flag20, explicitly set to false, which is also the default for bool.
	/// </summary>
	private bool mFlag1 = false;
	private bool mFlag2 = false;
	private bool mFlag3 = false;
	private bool mFlag4 = false;
	private bool mFlag5 = false;
	private bool mFlag6 = false;
	private bool mFlag7 = false;
	private bool mFlag8 = false;
	private bool mFlag9 = false;
	private bool mFlag10 = false;
	private bool mFlag11 = false;
	private bool mFlag12 = false;
	private bool mFlag13 = false;
	private bool mFlag14 = false;
	private bool mFlag15 = false;
	private bool mFlag16 = false;
	private bool mFlag17 = false;
	private bool mFlag18 = false;
	private bool mFlag19 = false;
	private bool mFlag20 = false;
	/// <summary>
	/// Milestone and summary are separate flags; nothing here prevents both from being true.
	/// </summary>
	private bool mIsMilestone;
	private bool mIsSummary;
	/// <summary>
	/// Defaults to false, so a task reads as not updatable until a caller sets Updatable.
	/// </summary>
	private bool m_updatable;

	/// <summary>
	/// Getter only; the value comes from the constructor's ServerID argument.
	/// </summary>
	public string ServerID { 
		get {
			return mServerID;
		}
	}

	/// <summary>
	/// Example: null gives false, "" gives false, "42" gives true; only the length is tested, so a
	/// string of spaces counts as present.
	/// </summary>
	public bool HasServerParentID {
		get {
			if (mServerParentID == null)
				return false;

			return mServerParentID.Length > 0;
		}
	}

	/// <summary>
	/// The setter accepts null or empty, which HasServerParentID then reports as absent.
	/// </summary>
	public string ServerParentID { 
		get {
			return mServerParentID;
		}
		set {
 			mServerParentID = value;
		}
	}

	/// <summary>
	/// Same test as HasServerParentID, applied to the predecessor ID.
	/// </summary>
	public bool HasServerPredecessorID {
		get {
			if (mServerPredecessorID == null)
				return false;

			return mServerPredecessorID.Length > 0;
		}
	}

	public string ServerPredecessorID { 
		get {
			return mServerPredecessorID;
		}
		set {
 			mServerPredecessorID = value;
		}
	}

	/// <summary>
	/// These audit setters take any value, including null, and keep no earlier values.
	/// </summary>
	public string CreatedBy { 
		get {
			return mCreatedBy;
		}
		set {
 			mCreatedBy = value;
		}
	}

	public ISODateTime CreatedOn { 
		get {
			return mCreatedOn;
		}
		set {
 			mCreatedOn = value;
		}
	}

	/// <summary>
	/// Overwrites the value passed to the constructor.
	/// </summary>
	public string ModifiedBy { 
		get {
			return m_modifiedBy;
		}
		set {
 			m_modifiedBy = value;
		}
	}

	public ISODateTime ModifiedOn { 
		get {
			return m_modifiedOn;
		}
		set {
 			m_modifiedOn = value;
		}
	}

	public string CompletedBy { 
		get {
			return mCompletedBy;
		}
		set {
 			mCompletedBy = value;
		}
	}

	public ISODateTime CompletedOn { 
		get {
			return mCompletedOn;
		}
		set {
 			mCompletedOn = value;
		}
	}

	/// <summary>
	/// Stored as a plain string; no format check is made.
	/// </summary>
	public string ServerURL { 
		get {
			return mServerURL;
		}
		set {
 			mServerURL = value;
		}
	}

	public int Ordinal {
		get {
			return m_ordinal;
		}
		set {
			m_ordinal = value;
		}
	}

	public string DisplayName {
		get {
			return m_displayName;
		}
		set {
			m_displayName = value;
		}
	}

	public string Description {
		get {
			return m_description;
		}
		set {
			m_description = value;
		}
	}

	/// <summary>
	/// Duration and work, with their estimate, actual, variance and remaining forms, each start as
	/// a new Duration() and are stored as given; none is recomputed when another changes.
	/// </summary>
	public Duration Duration {
		get {
			return mDuration;
		}
		set {
			mDuration = value;
		}
	}

	public Duration DurationEstimate {
		get {
			return mDurationEstimate;
		}
		set {
			mDurationEstimate = value;
		}
	}

	public Duration DurationActual {
		get {
			return mDurationActual;
		}
		set {
			mDurationActual = value;
		}
	}

	public Duration DurationVariance {
		get {
			return mDurationVariance;
		}
		set {
			mDurationVariance = value;
		}
	}

	public Duration DurationRemaining {
		get {
			return mDurationRemaining;
		}
		set {
			mDurationRemaining = value;
		}
	}

	public Duration Work {
		get {
			return mWork;
		}
		set {
			mWork = value;
		}
	}

	public Duration WorkEstimate {
		get {
			return mWorkEstimate;
		}
		set {
			mWorkEstimate = value;
		}
	}

	public Duration WorkActual {
		get {
			return mWorkActual;
		}
		set {
			mWorkActual = value;
		}
	}

	public Duration WorkVariance {
		get {
			return mWorkVariance;
		}
		set {
			mWorkVariance = value;
		}
	}

	public Duration WorkRemaining {
		get {
			return mWorkRemaining;
		}
		set {
			mWorkRemaining = value;
		}
	}

	/// <summary>
	/// Percent complete is kept apart from the duration and work values; changing DurationActual or
	/// WorkActual does not update it.
	/// </summary>
	public double DurationPercentComplete {
		get {
			return m_durationPercentComplete;
		}
		set {
			m_durationPercentComplete = value;
		}
	}

	public double WorkPercentComplete {
		get {
			return m_workPercentComplete;
		}
		set {
			m_workPercentComplete = value;
		}
	}

	/// <summary>
	/// Unlike Date1 to Date10, these getters return the stored field unfiltered, even an invalid
	/// date, and the setters do not call ClearUTC; assigning null here is the case
	/// NormalizeStartAndFinishDates fills in.
	/// </summary>
	public ISODateTime DateStart {
		get {
			return m_dateStart;
		}
		set {
			m_dateStart = value;
		}
	}

	public ISODateTime DateFinish {
		get {
			return m_dateFinish;
		}
		set {
			m_dateFinish = value;
		}
	}

	public ISODateTime DateStartEstimate {
		get {
			return m_dateStartEstimate;
		}
		set {
			m_dateStartEstimate = value;
		}
	}

	public ISODateTime DateFinishEstimate {
		get {
			return m_dateFinishEstimate;
		}
		set {
			m_dateFinishEstimate = value;
		}
	}

	public ISODateTime DateStartActual {
		get {
			return m_dateStartActual;
		}
		set {
			m_dateStartActual = value;
		}
	}

	public ISODateTime DateFinishActual {
		get {
			return m_dateFinishActual;
		}
		set {
			m_dateFinishActual = value;
		}
	}

	/// <summary>
	/// The start and finish variances are typed as Duration, not as dates.
	/// </summary>
	public Duration DateStartVariance {
		get {
			return m_dateStartVariance;
		}
		set {
			m_dateStartVariance = value;
		}
	}

	public Duration DateFinishVariance {
		get {
			return m_dateFinishVariance;
		}
		set {
			m_dateFinishVariance = value;
		}
	}

	public int Priority {
		get {
			return m_priority;
		}
		set {
			m_priority = value;
		}
	}

	/// <summary>
	/// Starts as Task.Statuses.UnknownStatus until a caller sets it.
	/// </summary>
	public Task.Statuses Status {
		get {
			return mStatus;
		}
		set {
			mStatus = value;
		}
	}

	/// <summary>
	/// WBS and ParentWBS are separate strings; nothing checks that the parent code agrees with the
	/// task's own.
	/// </summary>
	public string WBS {
		get {
			return m_wbs;
		}
		set {
			m_wbs = value;
		}
	}

	public string ParentWBS {
		get {
			return m_parentWBS;
		}
		set {
			m_parentWBS = value;
		}
	}

	public double Cost {
		get {
			return mCost;
		}
		set {
			mCost = value;
		}
	}

	public double CostEstimate {
		get {
			return mCostEstimate;
		}
		set {
			mCostEstimate = value;
		}
	}

	public double CostActual {
		get {
			return mCostActual;
		}
		set {
			mCostActual = value;
		}
	}

	public double CostVariance {
		get {
			return mCostVariance;
		}
		set {
			mCostVariance = value;
		}
	}

	public double CostResource {
		get {
			return mCostResource;
		}
		set {
			mCostResource = value;
		}
	}

	public double CostResourceEstimate {
		get {
			return mCostResourceEstimate;
		}
		set {
			mCostResourceEstimate = value;
		}
	}

	public double CostResourceActual {
		get {
			return mCostResourceActual;
		}
		set {
			mCostResourceActual = value;
		}
	}

	public double CostResourceVariance {
		get {
			return mCostResourceVariance;
		}
		set {
			mCostResourceVariance = value;
		}
	}

	public double CostResourceRemaining {
		get {
			return mCostResourceRemaining;
		}
		set {
			mCostResourceRemaining = value;
		}
	}

	/// <summary>
	/// Any string is accepted; see HasBasecampAssignment for which values count as an assignment.
	/// </summary>
	public string AssignedTo {
		get {
			return mAssignedTo;
		}
		set {
			mAssignedTo = value;
		}
	}

	/// <summary>
	/// Checks in order for null, then empty, then exactly "0". Example: null, "" and "0" give
	/// false, while "00", " " and "7" give true, because only that exact one-character string is
	/// excluded.
	/// </summary>
	public bool HasBasecampAssignment {
		get {
			if (mAssignedTo == null) {
				return false;
			}
			
			if (mAssignedTo.Length == 0) {
				return false;
			}
			
			if (mAssignedTo == "0") {
				return false;
			}

			return true;
		}
	}

	/// <summary>
	/// Starts as an empty string rather than null.
	/// </summary>
	public string ProjectLookupID {
		get {
			return mProjectLookupID;
		}
		set {
			mProjectLookupID = value;
		}
	}

	/// <summary>
	/// Text1 to Text30 are pass-through slots with no length or null checks.
	/// </summary>
	public string Text1 {
		get {
			return m_text1;
		}
		set {
			m_text1 = value;
		}
	}

	public string Text2 {
		get {
			return m_text2;
		}
		set {
			m_text2 = value;
		}
	}

	public string Text3 {
		get {
			return m_text3;
		}
		set {
			m_text3 = value;
		}
	}

	public string Text4 {
		get {
			return m_text4;
		}
		set {
			m_text4 = value;
		}
	}

	public string Text5 {
		get {
			return m_text5;
		}
		set {
			m_text5 = value;
		}
	}

	public string Text6 {
		get {
			return m_text6;
		}
		set {
			m_text6 = value;
		}
	}

	public string Text7 {
		get {
			return m_text7;
		}
		set {
			m_text7 = value;
		}
	}

	public string Text8 {
		get {
			return m_text8;
		}
		set {
			m_text8 = value;
		}
	}

	public string Text9 {
		get {
			return m_text9;
		}
		set {
			m_text9 = value;
		}
	}

	public string Text10 {
		get {
			return m_text10;
		}
		set {
			m_text10 = value;
		}
	}

	public string Text11 {
		get {
			return m_text11;
		}
		set {
			m_text11 = value;
		}
	}

	public string Text12 {
		get {
			return m_text12;
		}
		set {
			m_text12 = value;
		}
	}

	public string Text13 {
		get {
			return m_text13;
		}
		set {
			m_text13 = value;
		}
	}

	public string Text14 {
		get {
			return m_text14;
		}
		set {
			m_text14 = value;
		}
	}

	public string Text15 {
		get {
			return m_text15;
		}
		set {
			m_text15 = value;
		}
	}

	public string Text16 {
		get {
			return m_text16;
		}
		set {
			m_text16 = value;
		}
	}

	public string Text17 {
		get {
			return m_text17;
		}
		set {
			m_text17 = value;
		}
	}

	public string Text18 {
		get {
			return m_text18;
		}
		set {
			m_text18 = value;
		}
	}

	public string Text19 {
		get {
			return m_text19;
		}
		set {
			m_text19 = value;
		}
	}

	public string Text20 {
		get {
			return m_text20;
		}
		set {
			m_text20 = value;
		}
	}

	public string Text21 {
		get {
			return m_text21;
		}
		set {
			m_text21 = value;
		}
	}

	public string Text22 {
		get {
			return m_text22;
		}
		set {
			m_text22 = value;
		}
	}

	public string Text23 {
		get {
			return m_text23;
		}
		set {
			m_text23 = value;
		}
	}

	public string Text24 {
		get {
			return m_text24;
		}
		set {
			m_text24 = value;
		}
	}

	public string Text25 {
		get {
			return m_text25;
		}
		set {
			m_text25 = value;
		}
	}

	public string Text26 {
		get {
			return m_text26;
		}
		set {
			m_text26 = value;
		}
	}

	public string Text27 {
		get {
			return m_text27;
		}
		set {
			m_text27 = value;
		}
	}

	public string Text28 {
		get {
			return m_text28;
		}
		set {
			m_text28 = value;
		}
	}

	public string Text29 {
		get {
			return m_text29;
		}
		set {
			m_text29 = value;
		}
	}

	public string Text30 {
		get {
			return m_text30;
		}
		set {
			m_text30 = value;
		}
	}

	/// <summary>
	/// Number1 to Number20 store any int, including negatives.
	/// </summary>
	public int Number1 {
		get {
			return m_number1;
		}
		set {
			m_number1 = value;
		}
	}

	public int Number2 {
		get {
			return m_number2;
		}
		set {
			m_number2 = value;
		}
	}

	public int Number3 {
		get {
			return m_number3;
		}
		set {
			m_number3 = value;
		}
	}

	public int Number4 {
		get {
			return m_number4;
		}
		set {
			m_number4 = value;
		}
	}

	public int Number5 {
		get {
			return m_number5;
		}
		set {
			m_number5 = value;
		}
	}

	public int Number6 {
		get {
			return m_number6;
		}
		set {
			m_number6 = value;
		}
	}

	public int Number7 {
		get {
			return m_number7;
		}
		set {
			m_number7 = value;
		}
	}

	public int Number8 {
		get {
			return m_number8;
		}
		set {
			m_number8 = value;
		}
	}

	public int Number9 {
		get {
			return m_number9;
		}
		set {
			m_number9 = value;
		}
	}

	public int Number10 {
		get {
			return m_number10;
		}
		set {
			m_number10 = value;
		}
	}

	public int Number11 {
		get {
			return m_number11;
		}
		set {
			m_number11 = value;
		}
	}

	public int Number12 {
		get {
			return m_number12;
		}
		set {
			m_number12 = value;
		}
	}

	public int Number13 {
		get {
			return m_number13;
		}
		set {
			m_number13 = value;
		}
	}

	public int Number14 {
		get {
			return m_number14;
		}
		set {
			m_number14 = value;
		}
	}

	public int Number15 {
		get {
			return m_number15;
		}
		set {
			m_number15 = value;
		}
	}

	public int Number16 {
		get {
			return m_number16;
		}
		set {
			m_number16 = value;
		}
	}

	public int Number17 {
		get {
			return m_number17;
		}
		set {
			m_number17 = value;
		}
	}

	public int Number18 {
		get {
			return m_number18;
		}
		set {
			m_number18 = value;
		}
	}

	public int Number19 {
		get {
			return m_number19;
		}
		set {
			m_number19 = value;
		}
	}

	public int Number20 {
		get {
			return m_number20;
		}
		set {
			m_number20 = value;
		}
	}

	/// <summary>
	/// Cost1 to Cost10 and their estimate, actual and variance counterparts are plain doubles; NaN
	/// and infinity are stored as given.
	/// </summary>
	public double Cost1 {
		get {
			return m_cost1;
		}
		set {
			m_cost1 = value;
		}
	}

	public double Cost2 {
		get {
			return m_cost2;
		}
		set {
			m_cost2 = value;
		}
	}

	public double Cost3 {
		get {
			return m_cost3;
		}
		set {
			m_cost3 = value;
		}
	}

	public double Cost4 {
		get {
			return m_cost4;
		}
		set {
			m_cost4 = value;
		}
	}

	public double Cost5 {
		get {
			return m_cost5;
		}
		set {
			m_cost5 = value;
		}
	}

	public double Cost6 {
		get {
			return m_cost6;
		}
		set {
			m_cost6 = value;
		}
	}

	public double Cost7 {
		get {
			return m_cost7;
		}
		set {
			m_cost7 = value;
		}
	}

	public double Cost8 {
		get {
			return m_cost8;
		}
		set {
			m_cost8 = value;
		}
	}

	public double Cost9 {
		get {
			return m_cost9;
		}
		set {
			m_cost9 = value;
		}
	}

	public double Cost10 {
		get {
			return m_cost10;
		}
		set {
			m_cost10 = value;
		}
	}

	public double CostEstimate1 {
		get {
			return m_costEstimate1;
		}
		set {
			m_costEstimate1 = value;
		}
	}

	public double CostEstimate2 {
		get {
			return m_costEstimate2;
		}
		set {
			m_costEstimate2 = value;
		}
	}

	public double CostEstimate3 {
		get {
			return m_costEstimate3;
		}
		set {
			m_costEstimate3 = value;
		}
	}

	public double CostEstimate4 {
		get {
			return m_costEstimate4;
		}
		set {
			m_costEstimate4 = value;
		}
	}

	public double CostEstimate5 {
		get {
			return m_costEstimate5;
		}
		set {
			m_costEstimate5 = value;
		}
	}

	public double CostEstimate6 {
		get {
			return m_costEstimate6;
		}
		set {
			m_costEstimate6 = value;
		}
	}

	public double CostEstimate7 {
		get {
			return m_costEstimate7;
		}
		set {
			m_costEstimate7 = value;
		}
	}

	public double CostEstimate8 {
		get {
			return m_costEstimate8;
		}
		set {
			m_costEstimate8 = value;
		}
	}

	public double CostEstimate9 {
		get {
			return m_costEstimate9;
		}
		set {
			m_costEstimate9 = value;
		}
	}

	public double CostEstimate10 {
		get {
			return m_costEstimate10;
		}
		set {
			m_costEstimate10 = value;
		}
	}

	public double CostActual1 {
		get {
			return m_costActual1;
		}
		set {
			m_costActual1 = value;
		}
	}

	public double CostActual2 {
		get {
			return m_costActual2;
		}
		set {
			m_costActual2 = value;
		}
	}

	public double CostActual3 {
		get {
			return m_costActual3;
		}
		set {
			m_costActual3 = value;
		}
	}

	public double CostActual4 {
		get {
			return m_costActual4;
		}
		set {
			m_costActual4 = value;
		}
	}

	public double CostActual5 {
		get {
			return m_costActual5;
		}
		set {
			m_costActual5 = value;
		}
	}

	public double CostActual6 {
		get {
			return m_costActual6;
		}
		set {
			m_costActual6 = value;
		}
	}

	public double CostActual7 {
		get {
			return m_costActual7;
		}
		set {
			m_costActual7 = value;
		}
	}

	public double CostActual8 {
		get {
			return m_costActual8;
		}
		set {
			m_costActual8 = value;
		}
	}

	public double CostActual9 {
		get {
			return m_costActual9;
		}
		set {
			m_costActual9 = value;
		}
	}

	public double CostActual10 {
		get {
			return m_costActual10;
		}
		set {
			m_costActual10 = value;
		}
	}

	public double CostVariance1 {
		get {
			return m_costVariance1;
		}
		set {
			m_costVariance1 = value;
		}
	}

	public double CostVariance2 {
		get {
			return m_costVariance2;
		}
		set {
			m_costVariance2 = value;
		}
	}

	public double CostVariance3 {
		get {
			return m_costVariance3;
		}
		set {
			m_costVariance3 = value;
		}
	}

	public double CostVariance4 {
		get {
			return m_costVariance4;
		}
		set {
			m_costVariance4 = value;
		}
	}

	public double CostVariance5 {
		get {
			return m_costVariance5;
		}
		set {
			m_costVariance5 = value;
		}
	}

	public double CostVariance6 {
		get {
			return m_costVariance6;
		}
		set {
			m_costVariance6 = value;
		}
	}

	public double CostVariance7 {
		get {
			return m_costVariance7;
		}
		set {
			m_costVariance7 = value;
		}
	}

	public double CostVariance8 {
		get {
			return m_costVariance8;
		}
		set {
			m_costVariance8 = value;
		}
	}

	public double CostVariance9 {
		get {
			return m_costVariance9;
		}
		set {
			m_costVariance9 = value;
		}
	}

	public double CostVariance10 {
		get {
			return m_costVariance10;
		}
		set {
			m_costVariance10 = value;
		}
	}

	/// <summary>
	/// Readers get null both when nothing was set and when the stored date is not valid, so they
	/// cannot tell the two cases apart.
	/// </summary>
	public ISODateTime Date1 {
		get {
			if (m_date1 == null)
				return null;

			// An instance that exists but fails IsValid stays in the field yet reads back as null.
			if (!m_date1.IsValid)
				return null;

			return m_date1;
		}
		set {
			// The caller's instance is stored as is, and ClearUTC is then called on that same
			// instance, so the object the caller still holds is changed too.
			m_date1 = value;
			// The null check lets callers empty the slot by assigning null without a call on a
			// null reference.
			if (m_date1 != null)
				m_date1.ClearUTC();
		}
	}

	/// <summary>
	/// Date2 to Date10 repeat Date1 exactly: on read they give null for a missing or invalid date,
	/// and on write they call ClearUTC on the stored instance.
	/// </summary>
	public ISODateTime Date2 {
		get {
			if (m_date2 == null)
				return null;

			if (!m_date2.IsValid)
				return null;

			return m_date2;
		}
		set {
			m_date2 = value;
			if (m_date2 != null)
				m_date2.ClearUTC();
		}
	}

	public ISODateTime Date3 {
		get {
			if (m_date3 == null)
				return null;

			if (!m_date3.IsValid)
				return null;

			return m_date3;
		}
		set {
			m_date3 = value;
			if (m_date3 != null)
				m_date3.ClearUTC();
		}
	}

	public ISODateTime Date4 {
		get {
			if (m_date4 == null)
				return null;

			if (!m_date4.IsValid)
				return null;

			return m_date4;
		}
		set {
			m_date4 = value;
			if (m_date4 != null)
				m_date4.ClearUTC();
		}
	}

	public ISODateTime Date5 {
		get {
			if (m_date5 == null)
				return null;

			if (!m_date5.IsValid)
				return null;

			return m_date5;
		}
		set {
			m_date5 = value;
			if (m_date5 != null)
				m_date5.ClearUTC();
		}
	}

	public ISODateTime Date6 {
		get {
			if (m_date6 == null)
				return null;

			if (!m_date6.IsValid)
				return null;

			return m_date6;
		}
		set {
			m_date6 = value;
			if (m_date6 != null)
				m_date6.ClearUTC();
		}
	}

	public ISODateTime Date7 {
		get {
			if (m_date7 == null)
				return null;

			if (!m_date7.IsValid)
				return null;

			return m_date7;
		}
		set {
			m_date7 = value;
			if (m_date7 != null)
				m_date7.ClearUTC();
		}
	}

	public ISODateTime Date8 {
		get {
			if (m_date8 == null)
				return null;

			if (!m_date8.IsValid)
				return null;

			return m_date8;
		}
		set {
			m_date8 = value;
			if (m_date8 != null)
				m_date8.ClearUTC();
		}
	}

	public ISODateTime Date9 {
		get {
			if (m_date9 == null)
				return null;

			if (!m_date9.IsValid)
				return null;

			return m_date9;
		}
		set {
			m_date9 = value;
			if (m_date9 != null)
				m_date9.ClearUTC();
		}
	}

	public ISODateTime Date10 {
		get {
			if (m_date10 == null)
				return null;

			if (!m_date10.IsValid)
				return null;

			return m_date10;
		}
		set {
			m_date10 = value;
			if (m_date10 != null)
				m_date10.ClearUTC();
		}
	}

	/// <summary>
	/// Flag1 to Flag20 are plain stored booleans.
	/// </summary>
	public bool Flag1 {
		get {
			return mFlag1;
		}
		set {
			mFlag1 = value;
		}
	}

	public bool Flag2 {
		get {
			return mFlag2;
		}
		set {
			mFlag2 = value;
		}
	}

	public bool Flag3 {
		get {
			return mFlag3;
		}
		set {
			mFlag3 = value;
		}
	}

	public bool Flag4 {
		get {
			return mFlag4;
		}
		set {
			mFlag4 = value;
		}
	}

	public bool Flag5 {
		get {
			return mFlag5;
		}
		set {
			mFlag5 = value;
		}
	}

	public bool Flag6 {
		get {
			return mFlag6;
		}
		set {
			mFlag6 = value;
		}
	}

	public bool Flag7 {
		get {
			return mFlag7;
		}
		set {
			mFlag7 = value;
		}
	}

	public bool Flag8 {
		get {
			return mFlag8;
		}
		set {
			mFlag8 = value;
		}
	}

	public bool Flag9 {
		get {
			return mFlag9;
		}
		set {
			mFlag9 = value;
		}
	}

	public bool Flag10 {
		get {
			return mFlag10;
		}
		set {
			mFlag10 = value;
		}
	}

	public bool Flag11 {
		get {
			return mFlag11;
		}
		set {
			mFlag11 = value;
		}
	}

	public bool Flag12 {
		get {
			return mFlag12;
		}
		set {
			mFlag12 = value;
		}
	}

	public bool Flag13 {
		get {
			return mFlag13;
		}
		set {
			mFlag13 = value;
		}
	}

	public bool Flag14 {
		get {
			return mFlag14;
		}
		set {
			mFlag14 = value;
		}
	}

	public bool Flag15 {
		get {
			return mFlag15;
		}
		set {
			mFlag15 = value;
		}
	}

	public bool Flag16 {
		get {
			return mFlag16;
		}
		set {
			mFlag16 = value;
		}
	}

	public bool Flag17 {
		get {
			return mFlag17;
		}
		set {
			mFlag17 = value;
		}
	}

	public bool Flag18 {
		get {
			return mFlag18;
		}
		set {
			mFlag18 = value;
		}
	}

	public bool Flag19 {
		get {
			return mFlag19;
		}
		set {
			mFlag19 = value;
		}
	}

	public bool Flag20 {
		get {
			return mFlag20;
		}
		set {
			mFlag20 = value;
		}
	}

	/// <summary>
	/// Starts as an empty string rather than null and is not checked against IsMilestone or
	/// IsSummary.
	/// </summary>
	public string BasecampSummaryMilestoneID { 
		get {
			return mBasecampSummaryMilestoneID;
		}
		set {
 			mBasecampSummaryMilestoneID = value;
		}
	}

	/// <summary>
	/// Only stored; HasDuration does not consult it, so a milestone with distinct start and finish
	/// still reports a duration.
	/// </summary>
	public bool IsMilestone {
		get {
			return mIsMilestone;
		}
		set {
			mIsMilestone = value;
		}
	}

	public bool IsSummary {
		get {
			return mIsSummary;
		}
		set {
			mIsSummary = value;
		}
	}

	/// <summary>
	/// Only stored here; no setter in this class consults it before accepting a change.
	/// </summary>
	public bool Updatable {
		get {
			return m_updatable;
		}
		set {
			m_updatable = value;
		}
	}

	/// <summary>
	/// Reads the fields directly rather than through DateStart and DateFinish and does not check
	/// IsValid. It returns false only when either date is null or the finish-minus-start span is
	/// zero.
	/// </summary>
	public bool HasDuration {
		get {
			if (m_dateStart == null || m_dateFinish == null)
				return false;

			// The span is finish minus start wrapped in a new Duration; its sign is not examined,
			// only IsZero.
			Duration d = new Duration(m_dateFinish - m_dateStart);

			return !d.IsZero;
		}
	}

}
}
