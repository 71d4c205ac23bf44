// Stand-in for Microsoft Project's automation library (namespace Microsoft.Office.Interop.MSProject):
// the enumerations the program names; not the vendor's code.
namespace Microsoft.Office.Interop.MSProject
{
	/// <summary>
	/// Task fields, as named when a changed field is passed on.
	/// </summary>
	public enum PjField
	{
		pjTaskName,
		pjTaskText1,
		pjTaskText2,
		pjTaskText3,
		pjTaskText4,
		pjTaskText5,
		pjTaskText6,
		pjTaskText7,
		pjTaskText8,
		pjTaskText9,
		pjTaskText10,
		pjTaskText11,
		pjTaskText12,
		pjTaskText13,
		pjTaskText14,
		pjTaskText15,
		pjTaskText16,
		pjTaskText17,
		pjTaskText18,
		pjTaskText19,
		pjTaskText20,
		pjTaskText21,
		pjTaskText22,
		pjTaskText23,
		pjTaskText24,
		pjTaskText25,
		pjTaskText26,
		pjTaskText27,
		pjTaskText28,
		pjTaskText29,
		pjTaskText30,
		pjTaskNumber1,
		pjTaskNumber2,
		pjTaskNumber3,
		pjTaskNumber4,
		pjTaskNumber5,
		pjTaskNumber6,
		pjTaskNumber7,
		pjTaskNumber8,
		pjTaskNumber9,
		pjTaskNumber10,
		pjTaskNumber11,
		pjTaskNumber12,
		pjTaskNumber13,
		pjTaskNumber14,
		pjTaskNumber15,
		pjTaskNumber16,
		pjTaskNumber17,
		pjTaskNumber18,
		pjTaskNumber19,
		pjTaskNumber20,
		pjTaskCost1,
		pjTaskCost2,
		pjTaskCost3,
		pjTaskCost4,
		pjTaskCost5,
		pjTaskCost6,
		pjTaskCost7,
		pjTaskCost8,
		pjTaskCost9,
		pjTaskCost10,
		pjTaskDate1,
		pjTaskDate2,
		pjTaskDate3,
		pjTaskDate4,
		pjTaskDate5,
		pjTaskDate6,
		pjTaskDate7,
		pjTaskDate8,
		pjTaskDate9,
		pjTaskDate10,
		pjTaskFlag1,
		pjTaskFlag2,
		pjTaskFlag3,
		pjTaskFlag4,
		pjTaskFlag5,
		pjTaskFlag6,
		pjTaskFlag7,
		pjTaskFlag8,
		pjTaskFlag9,
		pjTaskFlag10,
		pjTaskFlag11,
		pjTaskFlag12,
		pjTaskFlag13,
		pjTaskFlag14,
		pjTaskFlag15,
		pjTaskFlag16,
		pjTaskFlag17,
		pjTaskFlag18,
		pjTaskFlag19,
		pjTaskFlag20
	}

	/// <summary>
	/// Custom task fields whose formula can be asked for.
	/// </summary>
	public enum PjCustomField
	{
		pjCustomTaskText1,
		pjCustomTaskText2,
		pjCustomTaskText3,
		pjCustomTaskText4,
		pjCustomTaskText5,
		pjCustomTaskText6,
		pjCustomTaskText7,
		pjCustomTaskText8,
		pjCustomTaskText9,
		pjCustomTaskText10,
		pjCustomTaskText11,
		pjCustomTaskText12,
		pjCustomTaskText13,
		pjCustomTaskText14,
		pjCustomTaskText15,
		pjCustomTaskText16,
		pjCustomTaskText17,
		pjCustomTaskText18,
		pjCustomTaskText19,
		pjCustomTaskText20,
		pjCustomTaskText21,
		pjCustomTaskText22,
		pjCustomTaskText23,
		pjCustomTaskText24,
		pjCustomTaskText25,
		pjCustomTaskText26,
		pjCustomTaskText27,
		pjCustomTaskText28,
		pjCustomTaskText29,
		pjCustomTaskText30,
		pjCustomTaskNumber1,
		pjCustomTaskNumber2,
		pjCustomTaskNumber3,
		pjCustomTaskNumber4,
		pjCustomTaskNumber5,
		pjCustomTaskNumber6,
		pjCustomTaskNumber7,
		pjCustomTaskNumber8,
		pjCustomTaskNumber9,
		pjCustomTaskNumber10,
		pjCustomTaskNumber11,
		pjCustomTaskNumber12,
		pjCustomTaskNumber13,
		pjCustomTaskNumber14,
		pjCustomTaskNumber15,
		pjCustomTaskNumber16,
		pjCustomTaskNumber17,
		pjCustomTaskNumber18,
		pjCustomTaskNumber19,
		pjCustomTaskNumber20,
		pjCustomTaskCost1,
		pjCustomTaskCost2,
		pjCustomTaskCost3,
		pjCustomTaskCost4,
		pjCustomTaskCost5,
		pjCustomTaskCost6,
		pjCustomTaskCost7,
		pjCustomTaskCost8,
		pjCustomTaskCost9,
		pjCustomTaskCost10,
		pjTaskDate1,
		pjTaskDate2,
		pjTaskDate3,
		pjTaskDate4,
		pjTaskDate5,
		pjTaskDate6,
		pjTaskDate7,
		pjTaskDate8,
		pjTaskDate9,
		pjTaskDate10,
		pjTaskFlag1,
		pjTaskFlag2,
		pjTaskFlag3,
		pjTaskFlag4,
		pjTaskFlag5,
		pjTaskFlag6,
		pjTaskFlag7,
		pjTaskFlag8,
		pjTaskFlag9,
		pjTaskFlag10,
		pjTaskFlag11,
		pjTaskFlag12,
		pjTaskFlag13,
		pjTaskFlag14,
		pjTaskFlag15,
		pjTaskFlag16,
		pjTaskFlag17,
		pjTaskFlag18,
		pjTaskFlag19,
		pjTaskFlag20
	}

	/// <summary>
	/// Where the currency symbol stands beside an amount, in the order of the culture's
	/// CurrencyPositivePattern ("$n", "n$", "$ n", "n $").
	/// </summary>
	public enum PjPlacement
	{
		pjBefore,
		pjAfter,
		pjBeforeWithSpace,
		pjAfterWithSpace
	}

	/// <summary>
	/// How a resource pool is opened with a project.
	/// </summary>
	public enum PjPoolOpen
	{
		pjPromptPool
	}

	/// <summary>
	/// What a task keeps fixed when its work or duration changes.
	/// </summary>
	public enum PjTaskFixedType
	{
		pjFixedUnits
	}

	/// <summary>
	/// The kinds of dependency between two tasks.
	/// </summary>
	public enum PjTaskLinkType
	{
		pjFinishToFinish,
		pjFinishToStart,
		pjStartToFinish,
		pjStartToStart
	}
}
