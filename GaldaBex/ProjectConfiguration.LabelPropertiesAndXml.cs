/*
 * Exposes a large set of static string properties, each a plain pass-through to its own static
 * backing field, and stores configuration values in a single ProjectConfiguration.xml file in the
 * local configuration directory. LoadXML opens that file if it exists, then for each of five
 * section elements under the root (task grid, resource grid, menu, time sheet, dependencies)
 * passes every attribute name and value to SetValue. SaveXML builds a fresh document whose root
 * holds one element per section, with one attribute per key in that section's key list and values
 * from GetValue, and then overwrites the file. The two directions are not mirror images: saving
 * writes only listed keys, while loading forwards whatever attributes the file holds. The XML
 * methods never touch the properties here; the file reaches stored values only through SetValue
 * and GetValue.
 */
namespace GaldaBex
{
	#region namespaces
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Xml;
	#endregion

	#region class definition
	public partial class ProjectConfiguration : GaldaBex.BaseConfiguration
	{
		#region properties
		/// <summary>
		/// Every property in this region is static, so one assignment changes the value that every
		/// reader in the process sees. The setter stores the given reference as is, including null
		/// or an empty string. Nothing is checked at that moment, and nothing is written to the XML
		/// file.
		/// </summary>
		public static string Unread
		{
			get
			{
				return sUnread;
			}
			set
			{
				sUnread = value;
			}
		}
		public static string Status
		{
			get
			{
				return sStatus;
			}
			set
			{
				sStatus = value;
			}
		}
		/// <summary>
		/// Priority and the four level properties that follow (Low, Normal, Important, Critical)
		/// each have their own field, so changing Priority leaves the level strings untouched.
		/// </summary>
		public static string Priority
		{
			get
			{
				return sPriority;
			}
			set
			{
				sPriority = value;
			}
		}
		public static string PriorityLow
		{
			get
			{
				return sPriorityLow;
			}
			set
			{
				sPriorityLow = value;
			}
		}
		public static string PriorityNormal
		{
			get
			{
				return sPriorityNormal;
			}
			set
			{
				sPriorityNormal = value;
			}
		}
		public static string PriorityImportant
		{
			get
			{
				return sPriorityImportant;
			}
			set
			{
				sPriorityImportant = value;
			}
		}
		public static string PriorityCritical
		{
			get
			{
				return sPriorityCritical;
			}
			set
			{
				sPriorityCritical = value;
			}
		}
		/// <summary>
		/// ID, Ordinal, WBS and ParentWBS are independent fields. Nothing here keeps WBS and
		/// ParentWBS consistent with each other.
		/// </summary>
		public static string ID
		{
			get
			{
				return sID;
			}
			set
			{
				sID = value;
			}
		}
		public static string Ordinal
		{
			get
			{
				return sOrdinal;
			}
			set
			{
				sOrdinal = value;
			}
		}
		public static string WBS
		{
			get
			{
				return sWBS;
			}
			set
			{
				sWBS = value;
			}
		}
		public static string ParentWBS
		{
			get
			{
				return sParentWBS;
			}
			set
			{
				sParentWBS = value;
			}
		}
		public static string Associations
		{
			get
			{
				return sAssociations;
			}
			set
			{
				sAssociations = value;
			}
		}
		public static string DisplayName
		{
			get
			{
				return sDisplayName;
			}
			set
			{
				sDisplayName = value;
			}
		}
		public static string Assigned
		{
			get
			{
				return sAssigned;
			}
			set
			{
				sAssigned = value;
			}
		}
		/// <summary>
		/// The start and finish groups each have a base value plus Estimate, Actual and Variance
		/// variants, eight properties in all. Each getter returns only what was last assigned to
		/// its own field, so no variant is derived from another.
		/// </summary>
		public static string DateStart
		{
			get
			{
				return sDateStart;
			}
			set
			{
				sDateStart = value;
			}
		}
		public static string DateStartEstimate
		{
			get
			{
				return sDateStartEstimate;
			}
			set
			{
				sDateStartEstimate = value;
			}
		}
		public static string DateStartActual
		{
			get
			{
				return sDateStartActual;
			}
			set
			{
				sDateStartActual = value;
			}
		}
		public static string DateStartVariance
		{
			get
			{
				return sDateStartVariance;
			}
			set
			{
				sDateStartVariance = value;
			}
		}
		public static string DateFinish
		{
			get
			{
				return sDateFinish;
			}
			set
			{
				sDateFinish = value;
			}
		}
		public static string DateFinishEstimate
		{
			get
			{
				return sDateFinishEstimate;
			}
			set
			{
				sDateFinishEstimate = value;
			}
		}
		public static string DateFinishActual
		{
			get
			{
				return sDateFinishActual;
			}
			set
			{
				sDateFinishActual = value;
			}
		}
		public static string DateFinishVariance
		{
			get
			{
				return sDateFinishVariance;
			}
			set
			{
				sDateFinishVariance = value;
			}
		}
		public static string IncludeWeekends
		{
			get
			{
				return sIncludeWeekends;
			}
			set
			{
				sIncludeWeekends = value;
			}
		}
		/// <summary>
		/// Duration has four variants and Work has six (Estimate, Actual, Remaining, Variance, plus
		/// Reported and Complete for Work). As with the dates, the variance strings are stored
		/// values, not computed from estimate and actual.
		/// </summary>
		public static string Duration
		{
			get
			{
				return sDuration;
			}
			set
			{
				sDuration = value;
			}
		}
		public static string DurationEstimate
		{
			get
			{
				return sDurationEstimate;
			}
			set
			{
				sDurationEstimate = value;
			}
		}
		public static string DurationActual
		{
			get
			{
				return sDurationActual;
			}
			set
			{
				sDurationActual = value;
			}
		}
		public static string DurationRemaining
		{
			get
			{
				return sDurationRemaining;
			}
			set
			{
				sDurationRemaining = value;
			}
		}
		public static string DurationVariance
		{
			get
			{
				return sDurationVariance;
			}
			set
			{
				sDurationVariance = value;
			}
		}
		public static string Work
		{
			get
			{
				return sWork;
			}
			set
			{
				sWork = value;
			}
		}
		public static string WorkEstimate
		{
			get
			{
				return sWorkEstimate;
			}
			set
			{
				sWorkEstimate = value;
			}
		}
		public static string WorkActual
		{
			get
			{
				return sWorkActual;
			}
			set
			{
				sWorkActual = value;
			}
		}
		public static string WorkRemaining
		{
			get
			{
				return sWorkRemaining;
			}
			set
			{
				sWorkRemaining = value;
			}
		}
		public static string WorkVariance
		{
			get
			{
				return sWorkVariance;
			}
			set
			{
				sWorkVariance = value;
			}
		}
		public static string WorkReported
		{
			get
			{
				return sWorkReported;
			}
			set
			{
				sWorkReported = value;
			}
		}
		public static string WorkComplete
		{
			get
			{
				return sWorkComplete;
			}
			set
			{
				sWorkComplete = value;
			}
		}
		/// <summary>
		/// Both percent-complete properties are strings like everything else here, so a value such
		/// as "50" stays text until some caller parses it.
		/// </summary>
		public static string PercentCompleteDuration
		{
			get
			{
				return sPercentCompleteDuration;
			}
			set
			{
				sPercentCompleteDuration = value;
			}
		}
		public static string PercentCompleteWork
		{
			get
			{
				return sPercentCompleteWork;
			}
			set
			{
				sPercentCompleteWork = value;
			}
		}
		public static string IsMilestone
		{
			get
			{
				return sIsMilestone;
			}
			set
			{
				sIsMilestone = value;
			}
		}
		public static string Notes
		{
			get
			{
				return sNotes;
			}
			set
			{
				sNotes = value;
			}
		}
		/// <summary>
		/// The MyWork and MyCost groups follow the estimate/actual/variance pattern with three
		/// variants each and no Remaining entry, unlike Work and CostResource, which both have one.
		/// </summary>
		public static string MyWork
		{
			get
			{
				return sMyWork;
			}
			set
			{
				sMyWork = value;
			}
		}
		public static string MyWorkEstimate
		{
			get
			{
				return sMyWorkEstimate;
			}
			set
			{
				sMyWorkEstimate = value;
			}
		}
		public static string MyWorkActual
		{
			get
			{
				return sMyWorkActual;
			}
			set
			{
				sMyWorkActual = value;
			}
		}
		public static string MyWorkVariance
		{
			get
			{
				return sMyWorkVariance;
			}
			set
			{
				sMyWorkVariance = value;
			}
		}
		/// <summary>
		/// Cost has Estimate, Actual and Variance variants, while CostResource below adds a
		/// Remaining variant, for nine cost properties before the numbered series.
		/// </summary>
		public static string Cost
		{
			get
			{
				return sCost;
			}
			set
			{
				sCost = value;
			}
		}
		public static string CostEstimate
		{
			get
			{
				return sCostEstimate;
			}
			set
			{
				sCostEstimate = value;
			}
		}
		public static string CostActual
		{
			get
			{
				return sCostActual;
			}
			set
			{
				sCostActual = value;
			}
		}
		public static string CostVariance
		{
			get
			{
				return sCostVariance;
			}
			set
			{
				sCostVariance = value;
			}
		}
		public static string CostResource
		{
			get
			{
				return sCostResource;
			}
			set
			{
				sCostResource = value;
			}
		}
		public static string CostResourceEstimate
		{
			get
			{
				return sCostResourceEstimate;
			}
			set
			{
				sCostResourceEstimate = value;
			}
		}
		public static string CostResourceActual
		{
			get
			{
				return sCostResourceActual;
			}
			set
			{
				sCostResourceActual = value;
			}
		}
		public static string CostResourceRemaining
		{
			get
			{
				return sCostResourceRemaining;
			}
			set
			{
				sCostResourceRemaining = value;
			}
		}
		public static string CostResourceVariance
		{
			get
			{
				return sCostResourceVariance;
			}
			set
			{
				sCostResourceVariance = value;
			}
		}
		public static string MyCost
		{
			get
			{
				return sMyCost;
			}
			set
			{
				sMyCost = value;
			}
		}
		public static string MyCostEstimate
		{
			get
			{
				return sMyCostEstimate;
			}
			set
			{
				sMyCostEstimate = value;
			}
		}
		public static string MyCostActual
		{
			get
			{
				return sMyCostActual;
			}
			set
			{
				sMyCostActual = value;
			}
		}
		public static string MyCostVariance
		{
			get
			{
				return sMyCostVariance;
			}
			set
			{
				sMyCostVariance = value;
			}
		}
		/// <summary>
		/// Cost1 through Cost10 are ten distinct properties over ten distinct fields rather than an
		/// indexed collection, so code that wants the nth one has to select it by name. The
		/// Estimate, Actual and Variance series below use the same one-to-ten numbering, forty
		/// numbered cost properties in all.
		/// </summary>
		public static string Cost1
		{
			get
			{
				return sCost1;
			}
			set
			{
				sCost1 = value;
			}
		}
		public static string Cost2
		{
			get
			{
				return sCost2;
			}
			set
			{
				sCost2 = value;
			}
		}
		public static string Cost3
		{
			get
			{
				return sCost3;
			}
			set
			{
				sCost3 = value;
			}
		}
		public static string Cost4
		{
			get
			{
				return sCost4;
			}
			set
			{
				sCost4 = value;
			}
		}
		public static string Cost5
		{
			get
			{
				return sCost5;
			}
			set
			{
				sCost5 = value;
			}
		}
		public static string Cost6
		{
			get
			{
				return sCost6;
			}
			set
			{
				sCost6 = value;
			}
		}
		public static string Cost7
		{
			get
			{
				return sCost7;
			}
			set
			{
				sCost7 = value;
			}
		}
		public static string Cost8
		{
			get
			{
				return sCost8;
			}
			set
			{
				sCost8 = value;
			}
		}
		public static string Cost9
		{
			get
			{
				return sCost9;
			}
			set
			{
				sCost9 = value;
			}
		}
		public static string Cost10
		{
			get
			{
				return sCost10;
			}
			set
			{
				sCost10 = value;
			}
		}
		/// <summary>
		/// CostEstimateN pairs with CostN by number only; nothing in these accessors links the two
		/// values.
		/// </summary>
		public static string CostEstimate1
		{
			get
			{
				return sCostEstimate1;
			}
			set
			{
				sCostEstimate1 = value;
			}
		}
		public static string CostEstimate2
		{
			get
			{
				return sCostEstimate2;
			}
			set
			{
				sCostEstimate2 = value;
			}
		}
		public static string CostEstimate3
		{
			get
			{
				return sCostEstimate3;
			}
			set
			{
				sCostEstimate3 = value;
			}
		}
		public static string CostEstimate4
		{
			get
			{
				return sCostEstimate4;
			}
			set
			{
				sCostEstimate4 = value;
			}
		}
		public static string CostEstimate5
		{
			get
			{
				return sCostEstimate5;
			}
			set
			{
				sCostEstimate5 = value;
			}
		}
		public static string CostEstimate6
		{
			get
			{
				return sCostEstimate6;
			}
			set
			{
				sCostEstimate6= value;
			}
		}
		public static string CostEstimate7
		{
			get
			{
				return sCostEstimate7;
			}
			set
			{
				sCostEstimate7 = value;
			}
		}
		public static string CostEstimate8
		{
			get
			{
				return sCostEstimate8;
			}
			set
			{
				sCostEstimate8 = value;
			}
		}
		public static string CostEstimate9
		{
			get
			{
				return sCostEstimate9;
			}
			set
			{
				sCostEstimate9 = value;
			}
		}
		public static string CostEstimate10
		{
			get
			{
				return sCostEstimate10;
			}
			set
			{
				sCostEstimate10 = value;
			}
		}
		public static string CostActual1
		{
			get
			{
				return sCostActual1;
			}
			set
			{
				sCostActual1 = value;
			}
		}
		public static string CostActual2
		{
			get
			{
				return sCostActual2;
			}
			set
			{
				sCostActual2 = value;
			}
		}
		public static string CostActual3
		{
			get
			{
				return sCostActual3;
			}
			set
			{
				sCostActual3 = value;
			}
		}
		public static string CostActual4
		{
			get
			{
				return sCostActual4;
			}
			set
			{
				sCostActual4 = value;
			}
		}
		public static string CostActual5
		{
			get
			{
				return sCostActual5;
			}
			set
			{
				sCostActual5 = value;
			}
		}
		public static string CostActual6
		{
			get
			{
				return sCostActual6;
			}
			set
			{
				sCostActual6 = value;
			}
		}
		public static string CostActual7
		{
			get
			{
				return sCostActual7;
			}
			set
			{
				sCostActual7 = value;
			}
		}
		public static string CostActual8
		{
			get
			{
				return sCostActual8;
			}
			set
			{
				sCostActual8 = value;
			}
		}
		public static string CostActual9
		{
			get
			{
				return sCostActual9;
			}
			set
			{
				sCostActual9 = value;
			}
		}
		public static string CostActual10
		{
			get
			{
				return sCostActual10;
			}
			set
			{
				sCostActual10 = value;
			}
		}
		public static string CostVariance1
		{
			get
			{
				return sCostVariance1;
			}
			set
			{
				sCostVariance1 = value;
			}
		}
		public static string CostVariance2
		{
			get
			{
				return sCostVariance2;
			}
			set
			{
				sCostVariance2 = value;
			}
		}
		public static string CostVariance3
		{
			get
			{
				return sCostVariance3;
			}
			set
			{
				sCostVariance3 = value;
			}
		}
		public static string CostVariance4
		{
			get
			{
				return sCostVariance4;
			}
			set
			{
				sCostVariance4 = value;
			}
		}
		public static string CostVariance5
		{
			get
			{
				return sCostVariance5;
			}
			set
			{
				sCostVariance5 = value;
			}
		}
		public static string CostVariance6
		{
			get
			{
				return sCostVariance6;
			}
			set
			{
				sCostVariance6 = value;
			}
		}
		public static string CostVariance7
		{
			get
			{
				return sCostVariance7;
			}
			set
			{
				sCostVariance7 = value;
			}
		}
		public static string CostVariance8
		{
			get
			{
				return sCostVariance8;
			}
			set
			{
				sCostVariance8 = value;
			}
		}
		public static string CostVariance9
		{
			get
			{
				return sCostVariance9;
			}
			set
			{
				sCostVariance9 = value;
			}
		}
		public static string CostVariance10
		{
			get
			{
				return sCostVariance10;
			}
			set
			{
				sCostVariance10 = value;
			}
		}
		/// <summary>
		/// Text1 to Text30 form the longest numbered series. Adding another entry means declaring
		/// both a new static field and a matching property, following the pattern here.
		/// </summary>
		public static string Text1
		{
			get
			{
				return sText1;
			}
			set
			{
				sText1 = value;
			}
		}
		public static string Text2
		{
			get
			{
				return sText2;
			}
			set
			{
				sText2 = value;
			}
		}
		public static string Text3
		{
			get
			{
				return sText3;
			}
			set
			{
				sText3 = value;
			}
		}
		public static string Text4
		{
			get
			{
				return sText4;
			}
			set
			{
				sText4 = value;
			}
		}
		public static string Text5
		{
			get
			{
				return sText5;
			}
			set
			{
				sText5 = value;
			}
		}
		public static string Text6
		{
			get
			{
				return sText6;
			}
			set
			{
				sText6 = value;
			}
		}
		public static string Text7
		{
			get
			{
				return sText7;
			}
			set
			{
				sText7 = value;
			}
		}
		public static string Text8
		{
			get
			{
				return sText8;
			}
			set
			{
				sText8 = value;
			}
		}
		public static string Text9
		{
			get
			{
				return sText9;
			}
			set
			{
				sText9 = value;
			}
		}
		public static string Text10
		{
			get
			{
				return sText10;
			}
			set
			{
				sText10 = value;
			}
		}
		public static string Text11
		{
			get
			{
				return sText11;
			}
			set
			{
				sText11 = value;
			}
		}
		public static string Text12
		{
			get
			{
				return sText12;
			}
			set
			{
				sText12 = value;
			}
		}
		public static string Text13
		{
			get
			{
				return sText13;
			}
			set
			{
				sText13 = value;
			}
		}
		public static string Text14
		{
			get
			{
				return sText14;
			}
			set
			{
				sText14 = value;
			}
		}
		public static string Text15
		{
			get
			{
				return sText15;
			}
			set
			{
				sText15 = value;
			}
		}
		public static string Text16
		{
			get
			{
				return sText16;
			}
			set
			{
				sText16 = value;
			}
		}
		public static string Text17
		{
			get
			{
				return sText17;
			}
			set
			{
				sText17 = value;
			}
		}
		public static string Text18
		{
			get
			{
				return sText18;
			}
			set
			{
				sText18 = value;
			}
		}
		public static string Text19
		{
			get
			{
				return sText19;
			}
			set
			{
				sText19 = value;
			}
		}
		public static string Text20
		{
			get
			{
				return sText20;
			}
			set
			{
				sText20 = value;
			}
		}
		public static string Text21
		{
			get
			{
				return sText21;
			}
			set
			{
				sText21 = value;
			}
		}
		public static string Text22
		{
			get
			{
				return sText22;
			}
			set
			{
				sText22 = value;
			}
		}
		public static string Text23
		{
			get
			{
				return sText23;
			}
			set
			{
				sText23 = value;
			}
		}
		public static string Text24
		{
			get
			{
				return sText24;
			}
			set
			{
				sText24 = value;
			}
		}
		public static string Text25
		{
			get
			{
				return sText25;
			}
			set
			{
				sText25 = value;
			}
		}
		public static string Text26
		{
			get
			{
				return sText26;
			}
			set
			{
				sText26 = value;
			}
		}
		public static string Text27
		{
			get
			{
				return sText27;
			}
			set
			{
				sText27 = value;
			}
		}
		public static string Text28
		{
			get
			{
				return sText28;
			}
			set
			{
				sText28 = value;
			}
		}
		public static string Text29
		{
			get
			{
				return sText29;
			}
			set
			{
				sText29 = value;
			}
		}
		public static string Text30
		{
			get
			{
				return sText30;
			}
			set
			{
				sText30 = value;
			}
		}
		/// <summary>
		/// Number1 to Number20 hold strings, not numeric types. For example, "3.5" assigned here
		/// comes back as the same five-character text (zero-padding aside), with no parsing or
		/// formatting.
		/// </summary>
		public static string Number1
		{
			get
			{
				return sNumber1;
			}
			set
			{
				sNumber1 = value;
			}
		}
		public static string Number2
		{
			get
			{
				return sNumber2;
			}
			set
			{
				sNumber2 = value;
			}
		}
		public static string Number3
		{
			get
			{
				return sNumber3;
			}
			set
			{
				sNumber3 = value;
			}
		}
		public static string Number4
		{
			get
			{
				return sNumber4;
			}
			set
			{
				sNumber4 = value;
			}
		}
		public static string Number5
		{
			get
			{
				return sNumber5;
			}
			set
			{
				sNumber5 = value;
			}
		}
		public static string Number6
		{
			get
			{
				return sNumber6;
			}
			set
			{
				sNumber6 = value;
			}
		}
		public static string Number7
		{
			get
			{
				return sNumber7;
			}
			set
			{
				sNumber7 = value;
			}
		}
		public static string Number8
		{
			get
			{
				return sNumber8;
			}
			set
			{
				sNumber8 = value;
			}
		}
		public static string Number9
		{
			get
			{
				return sNumber9;
			}
			set
			{
				sNumber9 = value;
			}
		}
		public static string Number10
		{
			get
			{
				return sNumber10;
			}
			set
			{
				sNumber10 = value;
			}
		}
		public static string Number11
		{
			get
			{
				return sNumber11;
			}
			set
			{
				sNumber11 = value;
			}
		}
		public static string Number12
		{
			get
			{
				return sNumber12;
			}
			set
			{
				sNumber12 = value;
			}
		}
		public static string Number13
		{
			get
			{
				return sNumber13;
			}
			set
			{
				sNumber13 = value;
			}
		}
		public static string Number14
		{
			get
			{
				return sNumber14;
			}
			set
			{
				sNumber14 = value;
			}
		}
		public static string Number15
		{
			get
			{
				return sNumber15;
			}
			set
			{
				sNumber15 = value;
			}
		}
		public static string Number16
		{
			get
			{
				return sNumber16;
			}
			set
			{
				sNumber16 = value;
			}
		}
		public static string Number17
		{
			get
			{
				return sNumber17;
			}
			set
			{
				sNumber17 = value;
			}
		}
		public static string Number18
		{
			get
			{
				return sNumber18;
			}
			set
			{
				sNumber18 = value;
			}
		}
		public static string Number19
		{
			get
			{
				return sNumber19;
			}
			set
			{
				sNumber19 = value;
			}
		}
		public static string Number20
		{
			get
			{
				return sNumber20;
			}
			set
			{
				sNumber20 = value;
			}
		}
		/// <summary>
		/// DateTime1 to DateTime10 are also plain strings. The property neither parses nor formats
		/// a date, so whatever text format the setter received is what the getter returns.
		/// </summary>
		public static string DateTime1
		{
			get
			{
				return sDateTime1;
			}
			set
			{
				sDateTime1 = value;
			}
		}
		public static string DateTime2
		{
			get
			{
				return sDateTime2;
			}
			set
			{
				sDateTime2 = value;
			}
		}
		public static string DateTime3
		{
			get
			{
				return sDateTime3;
			}
			set
			{
				sDateTime3 = value;
			}
		}
		public static string DateTime4
		{
			get
			{
				return sDateTime4;
			}
			set
			{
				sDateTime4 = value;
			}
		}
		public static string DateTime5
		{
			get
			{
				return sDateTime5;
			}
			set
			{
				sDateTime5 = value;
			}
		}
		public static string DateTime6
		{
			get
			{
				return sDateTime6;
			}
			set
			{
				sDateTime6 = value;
			}
		}
		public static string DateTime7
		{
			get
			{
				return sDateTime7;
			}
			set
			{
				sDateTime7 = value;
			}
		}
		public static string DateTime8
		{
			get
			{
				return sDateTime8;
			}
			set
			{
				sDateTime8 = value;
			}
		}
		public static string DateTime9
		{
			get
			{
				return sDateTime9;
			}
			set
			{
				sDateTime9 = value;
			}
		}
		public static string DateTime10
		{
			get
			{
				return sDateTime10;
			}
			set
			{
				sDateTime10 = value;
			}
		}
		/// <summary>
		/// Flag1 to Flag20 are strings too, so a flag reads back as whatever text was assigned, not
		/// as a bool.
		/// </summary>
		public static string Flag1
		{
			get
			{
				return sFlag1;
			}
			set
			{
				sFlag1 = value;
			}
		}
		public static string Flag2
		{
			get
			{
				return sFlag2;
			}
			set
			{
				sFlag2 = value;
			}
		}
		public static string Flag3
		{
			get
			{
				return sFlag3;
			}
			set
			{
				sFlag3 = value;
			}
		}
		public static string Flag4
		{
			get
			{
				return sFlag4;
			}
			set
			{
				sFlag4 = value;
			}
		}
		public static string Flag5
		{
			get
			{
				return sFlag5;
			}
			set
			{
				sFlag5 = value;
			}
		}
		public static string Flag6
		{
			get
			{
				return sFlag6;
			}
			set
			{
				sFlag6 = value;
			}
		}
		public static string Flag7
		{
			get
			{
				return sFlag7;
			}
			set
			{
				sFlag7 = value;
			}
		}
		public static string Flag8
		{
			get
			{
				return sFlag8;
			}
			set
			{
				sFlag8 = value;
			}
		}
		public static string Flag9
		{
			get
			{
				return sFlag9;
			}
			set
			{
				sFlag9 = value;
			}
		}
		public static string Flag10
		{
			get
			{
				return sFlag10;
			}
			set
			{
				sFlag10 = value;
			}
		}
		public static string Flag11
		{
			get
			{
				return sFlag11;
			}
			set
			{
				sFlag11 = value;
			}
		}
		public static string Flag12
		{
			get
			{
				return sFlag12;
			}
			set
			{
				sFlag12 = value;
			}
		}
		public static string Flag13
		{
			get
			{
				return sFlag13;
			}
			set
			{
				sFlag13 = value;
			}
		}
		public static string Flag14
		{
			get
			{
				return sFlag14;
			}
			set
			{
				sFlag14 = value;
			}
		}
		public static string Flag15
		{
			get
			{
				return sFlag15;
			}
			set
			{
				sFlag15 = value;
			}
		}
		public static string Flag16
		{
			get
			{
				return sFlag16;
			}
			set
			{
				sFlag16 = value;
			}
		}
		public static string Flag17
		{
			get
			{
				return sFlag17;
			}
			set
			{
				sFlag17 = value;
			}
		}
		public static string Flag18
		{
			get
			{
				return sFlag18;
			}
			set
			{
				sFlag18 = value;
			}
		}
		public static string Flag19
		{
			get
			{
				return sFlag19;
			}
			set
			{
				sFlag19 = value;
			}
		}
		public static string Flag20
		{
			get
			{
				return sFlag20;
			}
			set
			{
				sFlag20 = value;
			}
		}
		/// <summary>
		/// The time-sheet group covers hours, start and finish, and then three on/by/notes triples
		/// for reported, edited and approved. Each member of a triple is its own field, so setting
		/// one does not stamp the others.
		/// </summary>
		public static string TimeSheetHours
		{
			get
			{
				return sTimeSheetHours;
			}
			set
			{
				sTimeSheetHours = value;
			}
		}
		public static string TimeSheetDateStart
		{
			get
			{
				return sTimeSheetDateStart;
			}
			set
			{
				sTimeSheetDateStart = value;
			}
		}
		public static string TimeSheetDateFinish
		{
			get
			{
				return sTimeSheetDateFinish;
			}
			set
			{
				sTimeSheetDateFinish = value;
			}
		}
		public static string TimeSheetReportedOn
		{
			get
			{
				return sTimeSheetReportedOn;
			}
			set
			{
				sTimeSheetReportedOn = value;
			}
		}
		public static string TimeSheetReportedBy
		{
			get
			{
				return sTimeSheetReportedBy;
			}
			set
			{
				sTimeSheetReportedBy = value;
			}
		}
		public static string TimeSheetReporterNotes
		{
			get
			{
				return sTimeSheetReporterNotes;
			}
			set
			{
				sTimeSheetReporterNotes = value;
			}
		}
		public static string TimeSheetEditedOn
		{
			get
			{
				return sTimeSheetEditedOn;
			}
			set
			{
				sTimeSheetEditedOn = value;
			}
		}
		public static string TimeSheetEditedBy
		{
			get
			{
				return sTimeSheetEditedBy;
			}
			set
			{
				sTimeSheetEditedBy = value;
			}
		}
		public static string TimeSheetEditorNotes
		{
			get
			{
				return sTimeSheetEditorNotes;
			}
			set
			{
				sTimeSheetEditorNotes = value;
			}
		}
		public static string TimeSheetApprovedOn
		{
			get
			{
				return sTimeSheetApprovedOn;
			}
			set
			{
				sTimeSheetApprovedOn = value;
			}
		}
		public static string TimeSheetApprovedBy
		{
			get
			{
				return sTimeSheetApprovedBy;
			}
			set
			{
				sTimeSheetApprovedBy = value;
			}
		}
		public static string TimeSheetApproverNotes
		{
			get
			{
				return sTimeSheetApproverNotes;
			}
			set
			{
				sTimeSheetApproverNotes = value;
			}
		}
		public static string TimeSheetShowSelectedToolTip
		{
			get
			{
				return sTimeSheetShowSelectedToolTip;
			}
			set
			{
				sTimeSheetShowSelectedToolTip = value;
			}
		}
		public static string TimeSheetShowChildrenToolTip
		{
			get
			{
				return sTimeSheetShowChildrenToolTip;
			}
			set
			{
				sTimeSheetShowChildrenToolTip = value;
			}
		}
		public static string TimeSheetAddToolTip
		{
			get
			{
				return sTimeSheetAddToolTip;
			}
			set
			{
				sTimeSheetAddToolTip = value;
			}
		}
		public static string TimeSheetDeleteToolTip
		{
			get
			{
				return sTimeSheetDeleteToolTip;
			}
			set
			{
				sTimeSheetDeleteToolTip = value;
			}
		}
		public static string TimeSheetConfigureToolTip
		{
			get
			{
				return sTimeSheetConfigureToolTip;
			}
			set
			{
				sTimeSheetConfigureToolTip = value;
			}
		}
		/// <summary>
		/// A single string field, the same as the others; any structure inside the value is up to
		/// the code that reads it.
		/// </summary>
		public static string ColumnInfo
		{
			get
			{
				return sColumnInfo;
			}
			set
			{
				sColumnInfo = value;
			}
		}
		/// <summary>
		/// LinkID through LinkLag are six independent string properties, and lead and lag are
		/// stored separately from each other.
		/// </summary>
		public static string LinkID
		{
			get
			{
				return sLinkID;
			}
			set
			{
				sLinkID = value;
			}
		}
		public static string LinkPredecessor
		{
			get
			{
				return sLinkPredecessor;
			}
			set
			{
				sLinkPredecessor = value;
			}
		}
		public static string LinkSuccessor
		{
			get
			{
				return sLinkSuccessor;
			}
			set
			{
				sLinkSuccessor = value;
			}
		}
		public static string LinkType
		{
			get
			{
				return sLinkType;
			}
			set
			{
				sLinkType = value;
			}
		}
		public static string LinkLead
		{
			get
			{
				return sLinkLead;
			}
			set
			{
				sLinkLead = value;
			}
		}
		public static string LinkLag
		{
			get
			{
				return sLinkLag;
			}
			set
			{
				sLinkLag = value;
			}
		}
		public static string AddDependenciesToolTip
		{
			get
			{
				return sAddDependenciesToolTip;
			}
			set
			{
				sAddDependenciesToolTip = value;
			}
		}
		public static string DeleteDependenciesToolTip
		{
			get
			{
				return sDeleteDependenciesToolTip;
			}
			set
			{
				sDeleteDependenciesToolTip = value;
			}
		}
		/// <summary>
		/// The property's spelling differs in case from its backing field, and C# is case
		/// sensitive, so callers must use the property name exactly as declared here.
		/// </summary>
		public static string ConfigureDependenciestoolTip
		{
			get
			{
				return sConfigureDependenciesToolTip;
			}
			set
			{
				sConfigureDependenciesToolTip = value;
			}
		}
		/// <summary>
		/// Read-only, so the array reference cannot be replaced through this property. Arrays are
		/// reference types, though, so every caller receives the same array instance, and a write
		/// into one element is visible to all readers.
		/// </summary>
		public static string[] DurationUnitAbbreviations
		{
			get
			{
				return sDurationUnitAbbreviations;
			}
		}
		#endregion

		#region XML methods
		/// <summary>
		/// Returns the first direct child element whose Name equals childElementName, or null when
		/// there is none. The section loaders use this null to mean "section absent".
		/// </summary>
		private static XmlElement findChildElement(XmlElement xmlElement,string childElementName)
		{
			// SelectNodes("*") yields only element children one level down, so the cast to
			// XmlElement in the foreach holds for every node. Name includes any prefix, and == is
			// an ordinal, case-sensitive comparison, so a name that differs only in case is not
			// matched.
			foreach (XmlElement xmlelement in xmlElement.SelectNodes("*"))
				if (xmlelement.Name == childElementName)
					return xmlelement;
			return null;
		}
		/// <summary>
		/// Reads the file if it is present and applies its five sections in a fixed order. Values
		/// that no section overwrites keep whatever they held before the call.
		/// </summary>
		public static void LoadXML()
		{
			// Read once, so the existence check and the load use the same path.
			string localDirectory = LocalConfigurationDirectory;
			// The path is built by plain concatenation, so the directory string must end with a
			// separator. For example, "cfg/" gives "cfg/ProjectConfiguration.xml", but "cfg" would
			// give "cfgProjectConfiguration.xml". A missing directory or file returns silently
			// with no values changed.
			if (!Directory.Exists(localDirectory) || !File.Exists(localDirectory+"ProjectConfiguration.xml"))
				return;

			XmlDocument xmlDocument=new XmlDocument();
			// With no resolver, Load does not fetch external DTDs or entities that the file might
			// reference.
			xmlDocument.XmlResolver = null;
			// Malformed XML makes Load throw. The exception is not caught here, so it reaches the
			// caller before any section has been applied.
			xmlDocument.Load(localDirectory+"ProjectConfiguration.xml");
			// Each section forwards its attributes to SetValue keyed by attribute name alone. If
			// two sections carry an attribute with the same name, the section loaded later
			// overwrites the earlier one, and dependencies runs last. The order of sections inside
			// the file does not matter, because each is found by name. An exception in one section
			// stops the sections after it.
			loadTaskGrid(xmlDocument.DocumentElement);
			loadResourceGrid(xmlDocument.DocumentElement);
			loadMenu(xmlDocument.DocumentElement);
			loadTimeSheet(xmlDocument.DocumentElement);
			loadDependencies(xmlDocument.DocumentElement);
		}
		/// <summary>
		/// Reads the menu section, which runs third. Only the first element with that name is used,
		/// so later duplicates are ignored.
		/// </summary>
		private static void loadMenu(XmlElement xmlElement)
		{
			XmlElement xmlChildElement=findChildElement(xmlElement,cMenu);
			if (xmlChildElement == null)
				return;
			XmlAttributeCollection attributes=xmlChildElement.Attributes;
			// Every attribute is forwarded, not just those listed in MenuKeys, so an attribute
			// added to the file by hand also reaches SetValue. The section name plays no part in
			// the key.
			foreach (XmlAttribute attribute in attributes)
			{
				SetValue(attribute.Name,attribute.Value);
			}
		}
		/// <summary>
		/// Appends a new menu element under the given root and writes one attribute per MenuKeys
		/// entry, so this section holds exactly the listed keys.
		/// </summary>
		private static void saveMenu(XmlDocument xmlDocument,XmlElement xmlElement)
		{
			XmlElement xmlMenu=xmlDocument.CreateElement(cMenu);
			xmlElement.AppendChild(xmlMenu);
			foreach(string key in MenuKeys)
			{
				XmlAttribute attribute=xmlDocument.CreateAttribute(key);
				// The value comes from GetValue at save time, so the file records current values,
				// not the ones read by the last LoadXML.
				attribute.Value = GetValue(key);
				// XmlAttributeCollection.Append replaces an existing attribute of the same name,
				// so a key listed twice ends up as a single attribute.
				xmlMenu.Attributes.Append(attribute);
			}
		}

		/// <summary>
		/// Runs second in LoadXML. Its values can overwrite same-named ones from the task grid and
		/// can in turn be overwritten by the menu, time-sheet or dependencies sections.
		/// </summary>
		private static void loadResourceGrid(XmlElement xmlElement)
		{
			XmlElement xmlChildElement=findChildElement(xmlElement,cResourceGrid);
			if (xmlChildElement == null)
				return;
			XmlAttributeCollection attributes=xmlChildElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				SetValue(attribute.Name,attribute.Value);
			}
		}
		/// <summary>
		/// Writes ResourceKeys in list order, which sets the attribute order inside this element;
		/// reloading does not depend on that order.
		/// </summary>
		private static void saveResourceGrid(XmlDocument xmlDocument,XmlElement xmlElement)
		{
			XmlElement xmlColumns=xmlDocument.CreateElement(cResourceGrid);
			xmlElement.AppendChild(xmlColumns);
			foreach(string key in ResourceKeys)
			{
				XmlAttribute attribute=xmlDocument.CreateAttribute(key);
				attribute.Value = GetValue(key);
				xmlColumns.Attributes.Append(attribute);
			}
		}

		/// <summary>
		/// Runs fourth in LoadXML, so its values overwrite any same-named ones set by the task
		/// grid, resource grid or menu sections.
		/// </summary>
		private static void loadTimeSheet(XmlElement xmlElement)
		{
			XmlElement xmlChildElement=findChildElement(xmlElement,cTimeSheet);
			if (xmlChildElement == null)
				return;
			XmlAttributeCollection attributes=xmlChildElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				SetValue(attribute.Name,attribute.Value);
			}
		}
		/// <summary>
		/// Writes TimeSheetKeys. If a key here also appears in another section's list, the file
		/// holds that value twice, once per section, because GetValue is asked by key alone.
		/// </summary>
		private static void saveTimeSheet(XmlDocument xmlDocument,XmlElement xmlElement)
		{
			XmlElement xmlColumns=xmlDocument.CreateElement(cTimeSheet);
			xmlElement.AppendChild(xmlColumns);
			foreach(string key in TimeSheetKeys)
			{
				XmlAttribute attribute=xmlDocument.CreateAttribute(key);
				attribute.Value = GetValue(key);
				xmlColumns.Attributes.Append(attribute);
			}
		}
		/// <summary>
		/// Runs last in LoadXML, so its attributes win over same-named attributes from every other
		/// section.
		/// </summary>
		private static void loadDependencies(XmlElement xmlElement)
		{
			XmlElement xmlChildElement=findChildElement(xmlElement,cDependencies);
			if (xmlChildElement == null)
				return;
			XmlAttributeCollection attributes=xmlChildElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				SetValue(attribute.Name,attribute.Value);
			}
		}
		/// <summary>
		/// Written last by SaveXML, so this element is the final child of the root; loading finds
		/// it by name, not by position.
		/// </summary>
		private static void saveDependencies(XmlDocument xmlDocument,XmlElement xmlElement)
		{
			XmlElement xmlDependencies=xmlDocument.CreateElement(cDependencies);
			xmlElement.AppendChild(xmlDependencies);
			foreach(string key in DependenciesKeys)
			{
				XmlAttribute attribute=xmlDocument.CreateAttribute(key);
				attribute.Value = GetValue(key);
				xmlDependencies.Attributes.Append(attribute);
			}
		}
		/// <summary>
		/// Runs first in LoadXML, so any attribute it sets can be overwritten by a same-named
		/// attribute in a later section.
		/// </summary>
		private static void loadTaskGrid(XmlElement xmlElement)
		{
			XmlElement xmlChildElement=findChildElement(xmlElement,cTaskGrid);
			if (xmlChildElement == null)
				return;
			XmlAttributeCollection attributes=xmlChildElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				SetValue(attribute.Name,attribute.Value);
			}
		}
		/// <summary>
		/// Writes TaskGridKeys. An empty key list still produces the element, just with no
		/// attributes, and loadTaskGrid then has nothing to forward.
		/// </summary>
		private static void saveTaskGrid(XmlDocument xmlDocument,XmlElement xmlElement)
		{
			XmlElement xmlColumns=xmlDocument.CreateElement(cTaskGrid);
			xmlElement.AppendChild(xmlColumns);
			foreach(string key in TaskGridKeys)
			{
				XmlAttribute attribute=xmlDocument.CreateAttribute(key);
				attribute.Value = GetValue(key);
				xmlColumns.Attributes.Append(attribute);
			}
		}
		/// <summary>
		/// Builds the whole document in memory before touching the disk, so an exception from
		/// GetValue or a key list leaves any existing file unchanged.
		/// </summary>
		public static void SaveXML()
		{
			XmlDocument xmlDocument=new XmlDocument();
			// Appended before the root because XmlDocument accepts a declaration only as its first
			// node.
			XmlNode xmlDeclarationNode=xmlDocument.CreateNode(XmlNodeType.XmlDeclaration, "", cNamespaceURI);
			xmlDocument.AppendChild(xmlDeclarationNode);
			// Created with an empty prefix and namespace URI, so the section elements are
			// unqualified and findChildElement's plain Name comparison matches them on reload.
			XmlElement xmlRootNode=xmlDocument.CreateElement("", cProjectConfiguration, "");
			xmlDocument.AppendChild(xmlRootNode);

			// The save order differs from LoadXML's order. Element positions do not affect
			// loading, and the winner among duplicate keys is decided by load order, not by the
			// order used here.
			saveMenu(xmlDocument,xmlRootNode);
			saveTaskGrid(xmlDocument,xmlRootNode);
			saveResourceGrid(xmlDocument,xmlRootNode);
			saveTimeSheet(xmlDocument,xmlRootNode);
			saveDependencies(xmlDocument,xmlRootNode);
			// The path is formed by the same concatenation as in LoadXML, so the same
			// trailing-separator rule applies.
			string userDirectory = LocalConfigurationDirectory;
			if (!Directory.Exists(userDirectory))
				Directory.CreateDirectory(userDirectory);
			// Save runs only if the directory exists after the create attempt. It replaces any
			// existing file completely, so attributes that were added to the file by hand and are
			// not in a key list are gone after the next save.
			if (Directory.Exists(userDirectory))
				xmlDocument.Save(userDirectory+"ProjectConfiguration.xml");
		}
		#endregion
	}
	#endregion
}
