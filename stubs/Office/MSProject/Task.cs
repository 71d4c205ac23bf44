// Stand-in for Microsoft Project's automation library (namespace Microsoft.Office.Interop.MSProject):
// a task keeps the fields written to it and gives them back typed as the host gives them (dates
// as DateTime or "NA", durations as whole minutes, work and costs as double, flags as bool); its
// ID, outline, summary state and work follow from the project; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Office.Interop.MSProject
{
	public class Task
	{
		private readonly Project mProject;
		private readonly int mUniqueID;
		private readonly string mGuid;
		internal readonly Dictionary<string, object> mFields = new Dictionary<string, object>();

		/// <summary>
		/// A new task starts and finishes at the project start, at outline level 1, fixed units.
		/// </summary>
		internal Task(Project project, int uniqueID, string guid)
		{
			mProject = project;
			mUniqueID = uniqueID;
			mGuid = guid;
			mFields["Start"] = project.StartDate;
			mFields["Finish"] = project.StartDate;
			mFields["OutlineLevel"] = (short)1;
			mFields["Type"] = (int)PjTaskFixedType.pjFixedUnits;
			mFields["Priority"] = 500;
			mFields["Calendar"] = "None";
		}

		public int UniqueID
		{
			get { return mUniqueID; }
		}

		public string Guid
		{
			get { return mGuid; }
		}

		/// <summary>
		/// The row of the task in the project, from 1; the project summary task is 0.
		/// </summary>
		public int ID
		{
			get { return mProject.mTasks.IndexOf(this) + 1; }
		}

		public short OutlineLevel
		{
			get { return (short)mFields["OutlineLevel"]; }
			set { mFields["OutlineLevel"] = value; }
		}

		/// <summary>
		/// The nearest task above at a lower outline level; null for a top-level task.
		/// </summary>
		public Task OutlineParent
		{
			get
			{
				for (int i = ID - 2; i >= 0; i--)
				{
					if (mProject.mTasks[i].OutlineLevel < OutlineLevel)
					{
						return mProject.mTasks[i];
					}
				}
				return null;
			}
		}

		/// <summary>
		/// The tasks below this one that have it as their outline parent.
		/// </summary>
		public Tasks OutlineChildren
		{
			get
			{
				List<Task> children = new List<Task>();
				for (int i = ID; i < mProject.mTasks.Count && mProject.mTasks[i].OutlineLevel > OutlineLevel; i++)
				{
					if (mProject.mTasks[i].OutlineParent == this)
					{
						children.Add(mProject.mTasks[i]);
					}
				}
				return new Tasks(mProject, children);
			}
		}

		/// <summary>
		/// A task is a summary when the task below it is indented under it.
		/// </summary>
		public object Summary
		{
			get
			{
				if (ID == 0)
				{
					return true;
				}
				return ID < mProject.mTasks.Count && mProject.mTasks[ID].OutlineLevel > OutlineLevel;
			}
		}

		/// <summary>
		/// The outline number, such as "2.1" for the first task indented under the second
		/// top-level task.
		/// </summary>
		public string WBS
		{
			get
			{
				List<int> numbers = new List<int>();
				foreach (Task task in mProject.mTasks)
				{
					int level = Math.Max((int)task.OutlineLevel, 1);
					while (numbers.Count > level)
					{
						numbers.RemoveAt(numbers.Count - 1);
					}
					while (numbers.Count < level)
					{
						numbers.Add(0);
					}
					numbers[level - 1]++;
					if (task == this)
					{
						return string.Join(".", numbers);
					}
				}
				return "0";
			}
		}

		/// <summary>
		/// The dependencies this task takes part in, as predecessor or as successor.
		/// </summary>
		public TaskDependencies TaskDependencies
		{
			get { return new TaskDependencies(mProject, this); }
		}

		public Tasks SuccessorTasks
		{
			get
			{
				List<Task> successors = new List<Task>();
				foreach (TaskDependency dependency in mProject.mDependencies)
				{
					if (dependency.From == this)
					{
						successors.Add(dependency.To);
					}
				}
				return new Tasks(mProject, successors);
			}
		}

		public Assignments Assignments
		{
			get { return new Assignments(mProject, this, null); }
		}

		/// <summary>
		/// The work of the task's assignments, in minutes.
		/// </summary>
		public object Work
		{
			get
			{
				double work = 0.0;
				foreach (Assignment assignment in mProject.mAssignments)
				{
					if (assignment.TaskGuid == mGuid)
					{
						work += (double)assignment.Work;
					}
				}
				return work;
			}
		}

		public PjTaskFixedType Type
		{
			get { return (PjTaskFixedType)(int)mFields["Type"]; }
			set { mFields["Type"] = (int)value; }
		}

		public object ConstraintType
		{
			get { return whole("ConstraintType"); }
			set { mFields["ConstraintType"] = Convert.ToInt32(value); }
		}

		public string Name { get { return text("Name"); } set { mFields["Name"] = value ?? ""; } }
		public string Notes { get { return text("Notes"); } set { mFields["Notes"] = value ?? ""; } }
		public string Calendar { get { return text("Calendar"); } set { mFields["Calendar"] = value ?? ""; } }
		public string Hyperlink { get { return text("Hyperlink"); } set { mFields["Hyperlink"] = value ?? ""; } }
		public string HyperlinkAddress { get { return text("HyperlinkAddress"); } set { mFields["HyperlinkAddress"] = value ?? ""; } }
		public string Subproject { get { return text("Subproject"); } }

		public object Start { get { return date("Start"); } set { mFields["Start"] = FieldStore.ToDate(value); } }
		public object Finish { get { return date("Finish"); } set { mFields["Finish"] = FieldStore.ToDate(value); } }
		public object Duration { get { return whole("Duration"); } set { mFields["Duration"] = toWhole(value); } }
		public object Estimated { get { return flag("Estimated"); } set { mFields["Estimated"] = Convert.ToBoolean(value); } }
		public bool EffortDriven { get { return (bool)flag("EffortDriven"); } set { mFields["EffortDriven"] = value; } }
		public object Milestone { get { return flag("Milestone"); } set { mFields["Milestone"] = Convert.ToBoolean(value); } }
		public object Priority { get { return whole("Priority"); } set { mFields["Priority"] = Convert.ToInt32(value); } }
		public object PercentComplete { get { return whole("PercentComplete"); } set { mFields["PercentComplete"] = toWhole(value); } }
		public object PercentWorkComplete { get { return whole("PercentWorkComplete"); } set { mFields["PercentWorkComplete"] = toWhole(value); } }
		public object Cost { get { return amount("Cost"); } set { mFields["Cost"] = Convert.ToDouble(value); } }

		// Actuals and earned value.
		public object ActualStart { get { return date("ActualStart"); } set { mFields["ActualStart"] = FieldStore.ToDate(value); } }
		public object ActualFinish { get { return date("ActualFinish"); } set { mFields["ActualFinish"] = FieldStore.ToDate(value); } }
		public object ActualDuration { get { return whole("ActualDuration"); } set { mFields["ActualDuration"] = toWhole(value); } }
		public object ActualWork { get { return amount("ActualWork"); } set { mFields["ActualWork"] = Convert.ToDouble(value); } }
		// A remaining work never set is the task's work less its actual work, as the host computes it.
		public object RemainingWork { get { return mFields.ContainsKey("RemainingWork") ? amount("RemainingWork") : (double)Work - (double)ActualWork; } set { mFields["RemainingWork"] = Convert.ToDouble(value); } }
		public object ActualCost { get { return amount("ActualCost"); } set { mFields["ActualCost"] = Convert.ToDouble(value); } }
		public object BCWS { get { return amount("BCWS"); } }
		public object BCWP { get { return amount("BCWP"); } }
		public object ACWP { get { return amount("ACWP"); } }

		// Baselines: cost, start, finish, duration and work (minutes).
		public object BaselineCost { get { return amount("BaselineCost"); } set { mFields["BaselineCost"] = Convert.ToDouble(value); } }
		public object BaselineStart { get { return date("BaselineStart"); } set { mFields["BaselineStart"] = FieldStore.ToDate(value); } }
		public object BaselineFinish { get { return date("BaselineFinish"); } set { mFields["BaselineFinish"] = FieldStore.ToDate(value); } }
		public object BaselineDuration { get { return whole("BaselineDuration"); } set { mFields["BaselineDuration"] = toWhole(value); } }
		public object BaselineWork { get { return amount("BaselineWork"); } set { mFields["BaselineWork"] = Convert.ToDouble(value); } }
		public object Baseline1Cost { get { return amount("Baseline1Cost"); } set { mFields["Baseline1Cost"] = Convert.ToDouble(value); } }
		public object Baseline1Start { get { return date("Baseline1Start"); } set { mFields["Baseline1Start"] = FieldStore.ToDate(value); } }
		public object Baseline1Finish { get { return date("Baseline1Finish"); } set { mFields["Baseline1Finish"] = FieldStore.ToDate(value); } }
		public object Baseline1Duration { get { return whole("Baseline1Duration"); } set { mFields["Baseline1Duration"] = toWhole(value); } }
		public object Baseline1Work { get { return amount("Baseline1Work"); } set { mFields["Baseline1Work"] = Convert.ToDouble(value); } }
		public object Baseline2Cost { get { return amount("Baseline2Cost"); } set { mFields["Baseline2Cost"] = Convert.ToDouble(value); } }
		public object Baseline2Start { get { return date("Baseline2Start"); } set { mFields["Baseline2Start"] = FieldStore.ToDate(value); } }
		public object Baseline2Finish { get { return date("Baseline2Finish"); } set { mFields["Baseline2Finish"] = FieldStore.ToDate(value); } }
		public object Baseline2Duration { get { return whole("Baseline2Duration"); } set { mFields["Baseline2Duration"] = toWhole(value); } }
		public object Baseline2Work { get { return amount("Baseline2Work"); } set { mFields["Baseline2Work"] = Convert.ToDouble(value); } }
		public object Baseline3Cost { get { return amount("Baseline3Cost"); } set { mFields["Baseline3Cost"] = Convert.ToDouble(value); } }
		public object Baseline3Start { get { return date("Baseline3Start"); } set { mFields["Baseline3Start"] = FieldStore.ToDate(value); } }
		public object Baseline3Finish { get { return date("Baseline3Finish"); } set { mFields["Baseline3Finish"] = FieldStore.ToDate(value); } }
		public object Baseline3Duration { get { return whole("Baseline3Duration"); } set { mFields["Baseline3Duration"] = toWhole(value); } }
		public object Baseline3Work { get { return amount("Baseline3Work"); } set { mFields["Baseline3Work"] = Convert.ToDouble(value); } }
		public object Baseline4Cost { get { return amount("Baseline4Cost"); } set { mFields["Baseline4Cost"] = Convert.ToDouble(value); } }
		public object Baseline4Start { get { return date("Baseline4Start"); } set { mFields["Baseline4Start"] = FieldStore.ToDate(value); } }
		public object Baseline4Finish { get { return date("Baseline4Finish"); } set { mFields["Baseline4Finish"] = FieldStore.ToDate(value); } }
		public object Baseline4Duration { get { return whole("Baseline4Duration"); } set { mFields["Baseline4Duration"] = toWhole(value); } }
		public object Baseline4Work { get { return amount("Baseline4Work"); } set { mFields["Baseline4Work"] = Convert.ToDouble(value); } }
		public object Baseline5Cost { get { return amount("Baseline5Cost"); } set { mFields["Baseline5Cost"] = Convert.ToDouble(value); } }
		public object Baseline5Start { get { return date("Baseline5Start"); } set { mFields["Baseline5Start"] = FieldStore.ToDate(value); } }
		public object Baseline5Finish { get { return date("Baseline5Finish"); } set { mFields["Baseline5Finish"] = FieldStore.ToDate(value); } }
		public object Baseline5Duration { get { return whole("Baseline5Duration"); } set { mFields["Baseline5Duration"] = toWhole(value); } }
		public object Baseline5Work { get { return amount("Baseline5Work"); } set { mFields["Baseline5Work"] = Convert.ToDouble(value); } }
		public object Baseline6Cost { get { return amount("Baseline6Cost"); } set { mFields["Baseline6Cost"] = Convert.ToDouble(value); } }
		public object Baseline6Start { get { return date("Baseline6Start"); } set { mFields["Baseline6Start"] = FieldStore.ToDate(value); } }
		public object Baseline6Finish { get { return date("Baseline6Finish"); } set { mFields["Baseline6Finish"] = FieldStore.ToDate(value); } }
		public object Baseline6Duration { get { return whole("Baseline6Duration"); } set { mFields["Baseline6Duration"] = toWhole(value); } }
		public object Baseline6Work { get { return amount("Baseline6Work"); } set { mFields["Baseline6Work"] = Convert.ToDouble(value); } }
		public object Baseline7Cost { get { return amount("Baseline7Cost"); } set { mFields["Baseline7Cost"] = Convert.ToDouble(value); } }
		public object Baseline7Start { get { return date("Baseline7Start"); } set { mFields["Baseline7Start"] = FieldStore.ToDate(value); } }
		public object Baseline7Finish { get { return date("Baseline7Finish"); } set { mFields["Baseline7Finish"] = FieldStore.ToDate(value); } }
		public object Baseline7Duration { get { return whole("Baseline7Duration"); } set { mFields["Baseline7Duration"] = toWhole(value); } }
		public object Baseline7Work { get { return amount("Baseline7Work"); } set { mFields["Baseline7Work"] = Convert.ToDouble(value); } }
		public object Baseline8Cost { get { return amount("Baseline8Cost"); } set { mFields["Baseline8Cost"] = Convert.ToDouble(value); } }
		public object Baseline8Start { get { return date("Baseline8Start"); } set { mFields["Baseline8Start"] = FieldStore.ToDate(value); } }
		public object Baseline8Finish { get { return date("Baseline8Finish"); } set { mFields["Baseline8Finish"] = FieldStore.ToDate(value); } }
		public object Baseline8Duration { get { return whole("Baseline8Duration"); } set { mFields["Baseline8Duration"] = toWhole(value); } }
		public object Baseline8Work { get { return amount("Baseline8Work"); } set { mFields["Baseline8Work"] = Convert.ToDouble(value); } }
		public object Baseline9Cost { get { return amount("Baseline9Cost"); } set { mFields["Baseline9Cost"] = Convert.ToDouble(value); } }
		public object Baseline9Start { get { return date("Baseline9Start"); } set { mFields["Baseline9Start"] = FieldStore.ToDate(value); } }
		public object Baseline9Finish { get { return date("Baseline9Finish"); } set { mFields["Baseline9Finish"] = FieldStore.ToDate(value); } }
		public object Baseline9Duration { get { return whole("Baseline9Duration"); } set { mFields["Baseline9Duration"] = toWhole(value); } }
		public object Baseline9Work { get { return amount("Baseline9Work"); } set { mFields["Baseline9Work"] = Convert.ToDouble(value); } }
		public object Baseline10Cost { get { return amount("Baseline10Cost"); } set { mFields["Baseline10Cost"] = Convert.ToDouble(value); } }
		public object Baseline10Start { get { return date("Baseline10Start"); } set { mFields["Baseline10Start"] = FieldStore.ToDate(value); } }
		public object Baseline10Finish { get { return date("Baseline10Finish"); } set { mFields["Baseline10Finish"] = FieldStore.ToDate(value); } }
		public object Baseline10Duration { get { return whole("Baseline10Duration"); } set { mFields["Baseline10Duration"] = toWhole(value); } }
		public object Baseline10Work { get { return amount("Baseline10Work"); } set { mFields["Baseline10Work"] = Convert.ToDouble(value); } }

		// Custom fields.
		public string Text1 { get { return text("Text1"); } set { mFields["Text1"] = value ?? ""; } }
		public string Text2 { get { return text("Text2"); } set { mFields["Text2"] = value ?? ""; } }
		public string Text3 { get { return text("Text3"); } set { mFields["Text3"] = value ?? ""; } }
		public string Text4 { get { return text("Text4"); } set { mFields["Text4"] = value ?? ""; } }
		public string Text5 { get { return text("Text5"); } set { mFields["Text5"] = value ?? ""; } }
		public string Text6 { get { return text("Text6"); } set { mFields["Text6"] = value ?? ""; } }
		public string Text7 { get { return text("Text7"); } set { mFields["Text7"] = value ?? ""; } }
		public string Text8 { get { return text("Text8"); } set { mFields["Text8"] = value ?? ""; } }
		public string Text9 { get { return text("Text9"); } set { mFields["Text9"] = value ?? ""; } }
		public string Text10 { get { return text("Text10"); } set { mFields["Text10"] = value ?? ""; } }
		public string Text11 { get { return text("Text11"); } set { mFields["Text11"] = value ?? ""; } }
		public string Text12 { get { return text("Text12"); } set { mFields["Text12"] = value ?? ""; } }
		public string Text13 { get { return text("Text13"); } set { mFields["Text13"] = value ?? ""; } }
		public string Text14 { get { return text("Text14"); } set { mFields["Text14"] = value ?? ""; } }
		public string Text15 { get { return text("Text15"); } set { mFields["Text15"] = value ?? ""; } }
		public string Text16 { get { return text("Text16"); } set { mFields["Text16"] = value ?? ""; } }
		public string Text17 { get { return text("Text17"); } set { mFields["Text17"] = value ?? ""; } }
		public string Text18 { get { return text("Text18"); } set { mFields["Text18"] = value ?? ""; } }
		public string Text19 { get { return text("Text19"); } set { mFields["Text19"] = value ?? ""; } }
		public string Text20 { get { return text("Text20"); } set { mFields["Text20"] = value ?? ""; } }
		public string Text21 { get { return text("Text21"); } set { mFields["Text21"] = value ?? ""; } }
		public string Text22 { get { return text("Text22"); } set { mFields["Text22"] = value ?? ""; } }
		public string Text23 { get { return text("Text23"); } set { mFields["Text23"] = value ?? ""; } }
		public string Text24 { get { return text("Text24"); } set { mFields["Text24"] = value ?? ""; } }
		public string Text25 { get { return text("Text25"); } set { mFields["Text25"] = value ?? ""; } }
		public string Text26 { get { return text("Text26"); } set { mFields["Text26"] = value ?? ""; } }
		public string Text27 { get { return text("Text27"); } set { mFields["Text27"] = value ?? ""; } }
		public string Text28 { get { return text("Text28"); } set { mFields["Text28"] = value ?? ""; } }
		public string Text29 { get { return text("Text29"); } set { mFields["Text29"] = value ?? ""; } }
		public string Text30 { get { return text("Text30"); } set { mFields["Text30"] = value ?? ""; } }
		public double Number1 { get { return (double)amount("Number1"); } set { mFields["Number1"] = value; } }
		public double Number2 { get { return (double)amount("Number2"); } set { mFields["Number2"] = value; } }
		public double Number3 { get { return (double)amount("Number3"); } set { mFields["Number3"] = value; } }
		public double Number4 { get { return (double)amount("Number4"); } set { mFields["Number4"] = value; } }
		public double Number5 { get { return (double)amount("Number5"); } set { mFields["Number5"] = value; } }
		public double Number6 { get { return (double)amount("Number6"); } set { mFields["Number6"] = value; } }
		public double Number7 { get { return (double)amount("Number7"); } set { mFields["Number7"] = value; } }
		public double Number8 { get { return (double)amount("Number8"); } set { mFields["Number8"] = value; } }
		public double Number9 { get { return (double)amount("Number9"); } set { mFields["Number9"] = value; } }
		public double Number10 { get { return (double)amount("Number10"); } set { mFields["Number10"] = value; } }
		public double Number11 { get { return (double)amount("Number11"); } set { mFields["Number11"] = value; } }
		public double Number12 { get { return (double)amount("Number12"); } set { mFields["Number12"] = value; } }
		public double Number13 { get { return (double)amount("Number13"); } set { mFields["Number13"] = value; } }
		public double Number14 { get { return (double)amount("Number14"); } set { mFields["Number14"] = value; } }
		public double Number15 { get { return (double)amount("Number15"); } set { mFields["Number15"] = value; } }
		public double Number16 { get { return (double)amount("Number16"); } set { mFields["Number16"] = value; } }
		public double Number17 { get { return (double)amount("Number17"); } set { mFields["Number17"] = value; } }
		public double Number18 { get { return (double)amount("Number18"); } set { mFields["Number18"] = value; } }
		public double Number19 { get { return (double)amount("Number19"); } set { mFields["Number19"] = value; } }
		public double Number20 { get { return (double)amount("Number20"); } set { mFields["Number20"] = value; } }
		public object Cost1 { get { return amount("Cost1"); } set { mFields["Cost1"] = Convert.ToDouble(value); } }
		public object Cost2 { get { return amount("Cost2"); } set { mFields["Cost2"] = Convert.ToDouble(value); } }
		public object Cost3 { get { return amount("Cost3"); } set { mFields["Cost3"] = Convert.ToDouble(value); } }
		public object Cost4 { get { return amount("Cost4"); } set { mFields["Cost4"] = Convert.ToDouble(value); } }
		public object Cost5 { get { return amount("Cost5"); } set { mFields["Cost5"] = Convert.ToDouble(value); } }
		public object Cost6 { get { return amount("Cost6"); } set { mFields["Cost6"] = Convert.ToDouble(value); } }
		public object Cost7 { get { return amount("Cost7"); } set { mFields["Cost7"] = Convert.ToDouble(value); } }
		public object Cost8 { get { return amount("Cost8"); } set { mFields["Cost8"] = Convert.ToDouble(value); } }
		public object Cost9 { get { return amount("Cost9"); } set { mFields["Cost9"] = Convert.ToDouble(value); } }
		public object Cost10 { get { return amount("Cost10"); } set { mFields["Cost10"] = Convert.ToDouble(value); } }
		public object Date1 { get { return date("Date1"); } set { mFields["Date1"] = FieldStore.ToDate(value); } }
		public object Date2 { get { return date("Date2"); } set { mFields["Date2"] = FieldStore.ToDate(value); } }
		public object Date3 { get { return date("Date3"); } set { mFields["Date3"] = FieldStore.ToDate(value); } }
		public object Date4 { get { return date("Date4"); } set { mFields["Date4"] = FieldStore.ToDate(value); } }
		public object Date5 { get { return date("Date5"); } set { mFields["Date5"] = FieldStore.ToDate(value); } }
		public object Date6 { get { return date("Date6"); } set { mFields["Date6"] = FieldStore.ToDate(value); } }
		public object Date7 { get { return date("Date7"); } set { mFields["Date7"] = FieldStore.ToDate(value); } }
		public object Date8 { get { return date("Date8"); } set { mFields["Date8"] = FieldStore.ToDate(value); } }
		public object Date9 { get { return date("Date9"); } set { mFields["Date9"] = FieldStore.ToDate(value); } }
		public object Date10 { get { return date("Date10"); } set { mFields["Date10"] = FieldStore.ToDate(value); } }
		public object Flag1 { get { return flag("Flag1"); } set { mFields["Flag1"] = Convert.ToBoolean(value); } }
		public object Flag2 { get { return flag("Flag2"); } set { mFields["Flag2"] = Convert.ToBoolean(value); } }
		public object Flag3 { get { return flag("Flag3"); } set { mFields["Flag3"] = Convert.ToBoolean(value); } }
		public object Flag4 { get { return flag("Flag4"); } set { mFields["Flag4"] = Convert.ToBoolean(value); } }
		public object Flag5 { get { return flag("Flag5"); } set { mFields["Flag5"] = Convert.ToBoolean(value); } }
		public object Flag6 { get { return flag("Flag6"); } set { mFields["Flag6"] = Convert.ToBoolean(value); } }
		public object Flag7 { get { return flag("Flag7"); } set { mFields["Flag7"] = Convert.ToBoolean(value); } }
		public object Flag8 { get { return flag("Flag8"); } set { mFields["Flag8"] = Convert.ToBoolean(value); } }
		public object Flag9 { get { return flag("Flag9"); } set { mFields["Flag9"] = Convert.ToBoolean(value); } }
		public object Flag10 { get { return flag("Flag10"); } set { mFields["Flag10"] = Convert.ToBoolean(value); } }
		public object Flag11 { get { return flag("Flag11"); } set { mFields["Flag11"] = Convert.ToBoolean(value); } }
		public object Flag12 { get { return flag("Flag12"); } set { mFields["Flag12"] = Convert.ToBoolean(value); } }
		public object Flag13 { get { return flag("Flag13"); } set { mFields["Flag13"] = Convert.ToBoolean(value); } }
		public object Flag14 { get { return flag("Flag14"); } set { mFields["Flag14"] = Convert.ToBoolean(value); } }
		public object Flag15 { get { return flag("Flag15"); } set { mFields["Flag15"] = Convert.ToBoolean(value); } }
		public object Flag16 { get { return flag("Flag16"); } set { mFields["Flag16"] = Convert.ToBoolean(value); } }
		public object Flag17 { get { return flag("Flag17"); } set { mFields["Flag17"] = Convert.ToBoolean(value); } }
		public object Flag18 { get { return flag("Flag18"); } set { mFields["Flag18"] = Convert.ToBoolean(value); } }
		public object Flag19 { get { return flag("Flag19"); } set { mFields["Flag19"] = Convert.ToBoolean(value); } }
		public object Flag20 { get { return flag("Flag20"); } set { mFields["Flag20"] = Convert.ToBoolean(value); } }

		private object date(string name)
		{
			object value;
			return mFields.TryGetValue(name, out value) ? value : "NA";
		}

		private object amount(string name)
		{
			object value;
			return mFields.TryGetValue(name, out value) ? value : 0.0;
		}

		private object whole(string name)
		{
			object value;
			return mFields.TryGetValue(name, out value) ? value : 0;
		}

		private object flag(string name)
		{
			object value;
			return mFields.TryGetValue(name, out value) ? value : false;
		}

		private string text(string name)
		{
			object value;
			return mFields.TryGetValue(name, out value) ? (string)value : "";
		}

		/// <summary>
		/// Durations, percentages and codes are kept as whole numbers.
		/// </summary>
		private static int toWhole(object value)
		{
			return (int)Math.Round(Convert.ToDouble(value), MidpointRounding.AwayFromZero);
		}
	}

	/// <summary>
	/// Tasks in row order: the project's tasks, or a task's outline children or successors.
	/// </summary>
	public class Tasks : IEnumerable
	{
		private readonly Project mProject;
		private readonly List<Task> mTasks;

		internal Tasks(Project project, List<Task> tasks)
		{
			mProject = project;
			mTasks = tasks;
		}

		/// <summary>
		/// The task at this row, from 1.
		/// </summary>
		public Task this[object Index]
		{
			get { return mTasks[Convert.ToInt32(Index) - 1]; }
		}

		/// <summary>
		/// Adds a task before the row given, or at the end when none is given.
		/// </summary>
		public Task Add(object Name, object Before)
		{
			Task task = new Task(mProject, mProject.NextUniqueID(), System.Guid.NewGuid().ToString());
			task.Name = Convert.ToString(Name);
			if (Before == null || Before is Missing)
			{
				mTasks.Add(task);
			}
			else
			{
				mTasks.Insert(Convert.ToInt32(Before) - 1, task);
			}
			return task;
		}

		public IEnumerator GetEnumerator()
		{
			return new List<Task>(mTasks).GetEnumerator();
		}
	}
}
