using System;
using System.Collections.Generic;

namespace tdiproject
{
	/// <summary>
	/// The state of a native Link: a dependency from a predecessor (Sink) to a successor (Source)
	/// with its subtype and lag, or an assignment of a resource (Source) to a task (Sink) with
	/// units, hourly rate, work and costs.
	/// </summary>
	internal sealed class LinkState : BaseState
	{
		internal Link.LINKTYPES LinkType = Link.LINKTYPES.LT_SUCCESSOR_OF;

		internal Link.LINKSUBTYPES SubType = Link.LINKSUBTYPES.LST_FINISH_TO_START;

		internal BaseState Source;

		internal BaseState Sink;

		internal int Lag;

		internal bool Connected;

		internal bool CycleIssue;

		internal double Units = 1.0;

		internal double HourlyRate;

		/// <summary>
		/// An assignment's level of effort is its units.
		/// </summary>
		internal double LevelOfEffort
		{
			get { return this.Units; }
			set { this.Units = value; }
		}

		internal int Work;

		internal int WorkEstimate;

		internal int WorkActual;

		internal int WorkRemaining;

		/// <summary>
		/// Index 0 is the plain cost, 1..10 the numbered ones.
		/// </summary>
		internal double[] Costs = new double[11];

		internal double[] CostsEstimate = new double[11];

		internal double[] CostsActual = new double[11];

		internal LinkState(ProjectState project) : base(project, Base.TYPES.TASK_LINK)
		{
		}

		internal override BaseState Snapshot()
		{
			LinkState copy = (LinkState)base.Snapshot();
			copy.Costs = (double[])this.Costs.Clone();
			copy.CostsEstimate = (double[])this.CostsEstimate.Clone();
			copy.CostsActual = (double[])this.CostsActual.Clone();
			return copy;
		}

		internal bool IsDependency
		{
			get { return this.LinkType == Link.LINKTYPES.LT_SUCCESSOR_OF; }
		}

		internal bool IsAssignment
		{
			get { return this.LinkType == Link.LINKTYPES.LT_ASSIGNED_TO; }
		}

		internal bool IsLive
		{
			get { return this.Connected && !this.IsRemoved && this.Source != null && this.Sink != null && !this.Source.IsRemoved && !this.Sink.IsRemoved; }
		}

		internal override Dictionary<string, object> Columns()
		{
			Dictionary<string, object> columns = base.Columns();
			columns["LinkType"] = this.LinkType.ToString();
			columns["SubType"] = this.SubType.ToString();
			columns["SourceID"] = (this.Source == null) ? "" : this.Source.ID;
			columns["SinkID"] = (this.Sink == null) ? "" : this.Sink.ID;
			columns["Lag"] = this.Lag;
			columns["Units"] = this.Units;
			columns["HourlyRate"] = this.HourlyRate;
			columns["LevelOfEffort"] = this.LevelOfEffort;
			columns["WorkEstimate"] = this.WorkEstimate;
			columns["WorkActual"] = this.WorkActual;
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
