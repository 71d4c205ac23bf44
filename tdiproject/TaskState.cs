using System;
using System.Collections.Generic;
using System.Linq;

namespace tdiproject
{
	/// <summary>
	/// The state of a native Task. The scheduled dates follow from the start and the working
	/// duration through the task's time table; estimates and actuals are kept apart from them. A
	/// task with children is a summary whose dates, work and costs are rolled up from them.
	/// </summary>
	internal sealed class TaskState : BaseState
	{
		internal TaskState Parent;

		internal List<TaskState> Children = new List<TaskState>();

		internal bool Milestone;

		internal string TimeTableID = "";

		internal DateTime Start;

		internal DateTime Finish;

		internal bool EmptyStart;

		internal bool EmptyFinish;

		/// <summary>
		/// Working seconds; the format is the one the user typed it in.
		/// </summary>
		internal int Duration;

		internal tdicore.Duration.FORMATS DurationFormat = tdicore.Duration.FORMATS.Days;

		internal int DurationEstimate;

		internal int DurationActual;

		internal int DurationRemaining;

		internal int Work;

		internal int WorkEstimate;

		internal int WorkActual;

		internal int WorkRemaining;

		internal int MyWorkEstimate;

		internal int MyWorkActual;

		/// <summary>
		/// Set for each of Duration, DurationEstimate, DurationActual, DurationRemaining, Work,
		/// WorkEstimate, WorkActual, WorkRemaining (in that order) when the value is empty.
		/// </summary>
		internal bool[] Empty = new bool[8];

		internal DateTime DateStartEstimate;

		internal DateTime DateFinishEstimate;

		internal DateTime DateStartActual;

		internal DateTime DateFinishActual;

		internal DateTime CompletedOn;

		internal string CompletedBy = "";

		internal double DurationPercentComplete;

		internal double WorkPercentComplete;

		internal int Priority = 500;

		internal Base.STATUSES Status = Base.STATUSES.UnknownStatus;

		/// <summary>
		/// Index 1..10 for the numbered fields (0 unused): the task's own cost, estimate and
		/// actual, and the custom dates.
		/// </summary>
		internal double[] Costs = new double[11];

		internal double[] CostsEstimate = new double[11];

		internal double[] CostsActual = new double[11];

		internal DateTime[] Dates = new DateTime[11];

		/// <summary>
		/// Index 1..20 (0 unused).
		/// </summary>
		internal double[] Numbers = new double[21];

		internal bool[] Flags = new bool[21];

		/// <summary>
		/// Index 1..30 (0 unused): the custom texts.
		/// </summary>
		internal string[] Texts = Enumerable.Repeat("", 31).ToArray();

		/// <summary>
		/// The work breakdown code the user gave the task; empty for the outline number.
		/// </summary>
		internal string WBS = "";

		internal double CostResource;

		internal double CostResourceEstimate;

		internal double CostResourceActual;

		internal double CostResourceRemaining;

		internal bool Overbooked;

		internal bool Visible = true;

		internal bool Collapsed;

		internal bool PassTaskFilter = true;

		internal bool PassServerTaskFilter = true;

		internal bool PassResourceFilter = true;

		internal bool PassServerResourceFilter = true;

		/// <summary>
		/// The number the program's UI gives the task (the grid's ID): no value of the task, so
		/// it is kept in an m_ field, which Restore and DiffersFrom pass by.
		/// </summary>
		internal int UIOrdinal
		{
			get { return this.m_uiOrdinal; }
			set { this.m_uiOrdinal = value; }
		}

		private int m_uiOrdinal;

		internal int ProjectOrdinal;

		internal TaskState(ProjectState project) : base(project, Base.TYPES.TASK_TASK)
		{
		}

		internal override BaseState Snapshot()
		{
			TaskState copy = (TaskState)base.Snapshot();
			copy.Children = new List<TaskState>(this.Children);
			copy.Empty = (bool[])this.Empty.Clone();
			copy.Costs = (double[])this.Costs.Clone();
			copy.CostsEstimate = (double[])this.CostsEstimate.Clone();
			copy.CostsActual = (double[])this.CostsActual.Clone();
			copy.Dates = (DateTime[])this.Dates.Clone();
			copy.Numbers = (double[])this.Numbers.Clone();
			copy.Flags = (bool[])this.Flags.Clone();
			copy.Texts = (string[])this.Texts.Clone();
			return copy;
		}

		internal bool IsSummary
		{
			get { return this.Children.Count > 0; }
		}

		internal Task.TASKTYPES TaskType
		{
			get
			{
				if (this.IsSummary)
				{
					return Task.TASKTYPES.Summary;
				}
				return this.Milestone ? Task.TASKTYPES.Milestone : Task.TASKTYPES.Leaf;
			}
		}

		internal TimeTableState TimeTable
		{
			get { return this.Project.FindTimeTable(this.TimeTableID); }
		}

		internal int IndentLevel
		{
			get
			{
				int level = 0;
				for (TaskState parent = this.Parent; parent != null; parent = parent.Parent)
				{
					level++;
				}
				return level;
			}
		}

		internal int Ordinal
		{
			get { return (this.Parent == null) ? 0 : this.Parent.Children.IndexOf(this); }
		}

		/// <summary>
		/// True when the task is under the same parent at another place than in the parent's
		/// snapshot; a change of parent is a change of the task's Parent.
		/// </summary>
		internal override bool MovedAmongSiblingsSince(BaseState before)
		{
			TaskState parent = ((TaskState)before).Parent;
			TaskState parentBefore = (parent == null) ? null : (TaskState)this.Project.BeforeTransaction(parent);
			return parentBefore != null && parentBefore.Children.IndexOf(this) != this.Ordinal;
		}

		internal bool IsCompleted
		{
			get { return this.CompletedOn != DateTime.MinValue || this.DurationPercentComplete >= 1.0; }
		}

		/// <summary>
		/// The moment up to which the task is done: its start plus its actual duration.
		/// </summary>
		internal DateTime CompletedTo
		{
			get { return this.TimeTable.AddWorking(this.Start, this.DurationActual); }
		}

		internal bool IsAncestorOf(TaskState task)
		{
			for (TaskState parent = task.Parent; parent != null; parent = parent.Parent)
			{
				if (parent == this)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The finish from the start and the duration, through the time table; a milestone
		/// finishes when it starts.
		/// </summary>
		internal void ComputeFinish()
		{
			TimeTableState table = this.TimeTable;
			this.Start = table.NextWorking(this.Start);
			this.Finish = (this.Duration <= 0) ? this.Start : table.AsFinish(table.AddWorking(this.Start, this.Duration));
		}

		/// <summary>
		/// The start from the finish and the duration.
		/// </summary>
		internal void ComputeStartFromFinish()
		{
			TimeTableState table = this.TimeTable;
			this.Finish = table.AsFinish(this.Finish);
			this.Start = (this.Duration <= 0) ? this.Finish : table.NextWorking(table.AddWorking(this.Finish, -this.Duration));
		}

		internal override Dictionary<string, object> Columns()
		{
			Dictionary<string, object> columns = base.Columns();
			columns["ParentID"] = (this.Parent == null) ? "" : this.Parent.ID;
			columns["Ordinal"] = this.Ordinal;
			columns["DateStart"] = this.Start.ToString("s");
			columns["DateFinish"] = this.Finish.ToString("s");
			columns["Duration"] = this.Duration;
			columns["DurationFormat"] = this.DurationFormat.ToString();
			columns["DurationEstimate"] = this.DurationEstimate;
			columns["DurationActual"] = this.DurationActual;
			columns["DurationRemaining"] = this.DurationRemaining;
			columns["Work"] = this.Work;
			columns["WorkEstimate"] = this.WorkEstimate;
			columns["WorkActual"] = this.WorkActual;
			columns["MyWorkEstimate"] = this.MyWorkEstimate;
			columns["MyWorkActual"] = this.MyWorkActual;
			columns["DateStartEstimate"] = this.DateStartEstimate.ToString("s");
			columns["DateFinishEstimate"] = this.DateFinishEstimate.ToString("s");
			columns["DateStartActual"] = this.DateStartActual.ToString("s");
			columns["DateFinishActual"] = this.DateFinishActual.ToString("s");
			columns["CompletedOn"] = this.CompletedOn.ToString("s");
			columns["CompletedBy"] = this.CompletedBy;
			columns["Priority"] = this.Priority;
			columns["TimeTableID"] = this.TimeTableID;
			columns["Milestone"] = this.Milestone.ToString();
			columns["DurationPercentComplete"] = this.DurationPercentComplete;
			columns["WorkPercentComplete"] = this.WorkPercentComplete;
			columns["WBS"] = this.WBS;
			for (int i = 1; i < this.Texts.Length; i++)
			{
				columns["Text" + i] = this.Texts[i];
			}
			for (int i = 1; i < this.Dates.Length; i++)
			{
				columns["Date" + i] = (this.Dates[i] == DateTime.MinValue) ? "" : this.Dates[i].ToString("s");
			}
			for (int i = 1; i < this.Numbers.Length; i++)
			{
				columns["Number" + i] = this.Numbers[i];
				columns["Flag" + i] = this.Flags[i].ToString();
			}
			for (int i = 0; i < this.Costs.Length; i++)
			{
				columns["Cost" + i] = this.Costs[i];
				columns["CostEstimate" + i] = this.CostsEstimate[i];
				columns["CostActual" + i] = this.CostsActual[i];
			}
			return columns;
		}
	}
}
