/*
 * Exposes a native link's operations as methods on an unsafe struct reached by pointer, each one
 * finding the link's managed LinkState from the struct's own address and then reading or changing
 * that state. Setters follow a fixed pattern: they write the field, call Touch, and then ask the
 * link's Project to recompute. ComputeAll runs for subtype, units, work, actual work and endpoint
 * changes, and ComputeCost runs for rate and work estimate. Type, remaining work, costs and the
 * cycle flag get no recompute. Duration arguments arrive as tdicore.Duration pointers and are read
 * as seconds through their DurationState. CanLink stores the ends that ConnectEndpoints later
 * joins, so the two are called in that order.
 */
namespace tdiproject
{
	/// <summary>
	/// A native link, reached by pointer: a dependency between two tasks or an assignment of a
	/// resource to a task. Its state is a LinkState. (Its Link functions, named as the type, are
	/// in LinkFunctions.)
	/// </summary>
	public unsafe struct Link
	{
		/// <summary>
		/// Numbered as SymeRix.Link.Types, which is cast to and from these values; LINK_SUCCESSOR
		/// is the dependency link as the utilities name it.
		/// </summary>
		public enum LINKTYPES
		{
			/// <summary>
			/// LINK_SUCCESSOR and LT_SUCCESSOR_OF share the value 1, so ToString on a 1 may print
			/// either name, and a switch cannot list both as separate cases.
			/// </summary>
			LINK_SUCCESSOR = 1,
			LT_SUCCESSOR_OF = 1,
			LT_PREDECESSOR_OF = 2,
			LT_ASSIGNED_TO = 3,
			LT_ASSIGNMENT_OF = 4,
			LT_REPORTED_BY = 5,
			LT_REPORTER_OF = 6
		}

		/// <summary>
		/// Numbered as SymeRix.Link.SubTypes, which is cast to and from these values.
		/// </summary>
		public enum LINKSUBTYPES
		{
			LST_FINISH_TO_START = 1,
			LST_START_TO_FINISH = 2,
			LST_START_TO_START = 3,
			LST_FINISH_TO_FINISH = 4
		}

		/// <summary>
		/// Looked up from this struct's address on every access, so a Link is used through the
		/// pointer it is reached by; a copy of the struct would sit at another address. LinkState
		/// is a reference type, since this.S.LinkType = type would not compile otherwise, so a
		/// local taken from S, as in SetSubType, writes through to the same state.
		/// </summary>
		internal LinkState S
		{
			get
			{
				fixed (Link* p = &this)
				{
					return Module1.Of<LinkState>(p);
				}
			}
		}

		/// <summary>
		/// Reads the seconds count of a native duration; every duration argument below is read
		/// through here.
		/// </summary>
		private static int seconds(tdicore.Duration* p)
		{
			return Module1.Of<tdicore.DurationState>(p).Seconds;
		}

		/// <summary>
		/// The new modifier hides object.GetType, so on a Link this returns the link type; the
		/// runtime System.Type needs a cast to object first.
		/// </summary>
		public new LINKTYPES GetType() { return this.S.LinkType; }
		/// <summary>
		/// A type change only touches the state and runs no recompute.
		/// </summary>
		public void SetType(LINKTYPES type) { this.S.LinkType = type; this.S.Touch(); }
		public LINKSUBTYPES GetSubType() { return this.S.SubType; }

		/// <summary>
		/// Unlike SetType, a subtype change reschedules the whole project through ComputeAll after
		/// the touch.
		/// </summary>
		public void SetSubType(LINKSUBTYPES subType)
		{
			LinkState s = this.S;
			s.SubType = subType;
			s.Touch();
			s.Project.ComputeAll();
		}

		public double GetUnits() { return this.S.Units; }
		public void SetUnits(double units) { this.S.Units = units; this.S.Touch(); this.S.Project.ComputeAll(); }
		public double GetHourlyRate() { return this.S.HourlyRate; }
		/// <summary>
		/// A rate change reruns only ComputeCost, not the full schedule.
		/// </summary>
		public void SetHourlyRate(double rate) { this.S.HourlyRate = rate; this.S.Touch(); this.S.Project.ComputeCost(); }
		public double GetLevelOfEffort() { return this.S.LevelOfEffort; }
		/// <summary>
		/// The level of effort is set through SetUnits, with that method's touch and full
		/// recompute.
		/// </summary>
		public void SetLevelOfEffort(double effort) { this.SetUnits(effort); }
		/// <summary>
		/// Remaining cost is slot 0's cost less its actual, floored at zero: a cost of 100 with an
		/// actual of 130 gives 0, not -30.
		/// </summary>
		public double GetCostRemaining() { return System.Math.Max(0.0, this.S.Costs[0] - this.S.CostsActual[0]); }
		public bool HasIssue() { return this.S.CycleIssue; }
		/// <summary>
		/// Clears the flag without Touch or any recompute.
		/// </summary>
		public void ClearCycleIssue() { this.S.CycleIssue = false; }

		/// <summary>
		/// A missing end hands Out an empty string rather than null.
		/// </summary>
		public char* GetSourceID() { LinkState s = this.S; return s.Out("SourceID", (s.Source == null) ? "" : s.Source.ID); }
		public char* GetSourceDisplayName() { LinkState s = this.S; return s.Out("SourceDisplayName", (s.Source == null) ? "" : s.Source.DisplayName); }
		public char* GetSinkID() { LinkState s = this.S; return s.Out("SinkID", (s.Sink == null) ? "" : s.Sink.ID); }
		public char* GetSinkDisplayName() { LinkState s = this.S; return s.Out("SinkDisplayName", (s.Sink == null) ? "" : s.Sink.DisplayName); }
		/// <summary>
		/// Gives -1 when the end is null or is not a TaskState, since as yields null in both cases.
		/// </summary>
		public int GetSourceUIOrdinal() { TaskState task = this.S.Source as TaskState; return (task == null) ? -1 : task.UIOrdinal; }
		public int GetSinkUIOrdinal() { TaskState task = this.S.Sink as TaskState; return (task == null) ? -1 : task.UIOrdinal; }

		/// <summary>
		/// An assignment's work is its own; setting it sets the units to work over the task's
		/// duration.
		/// </summary>
		public void SetWork(tdicore.Duration* pWork)
		{
			LinkState s = this.S;
			s.Work = seconds(pWork);
			TaskState task = s.Sink as TaskState;
			// Units are derived only for an assignment whose sink is a task of positive duration;
			// otherwise the old units stay. The cast to double keeps the division from truncating:
			// work of 28800 over a duration of 57600 gives 0.5 units, where integer division would
			// give 0.
			if (s.IsAssignment && task != null && task.Duration > 0)
			{
				s.Units = (double)s.Work / task.Duration;
			}
			s.Touch();
			s.Project.ComputeAll();
		}

		public int GetLag() { return this.S.Lag; }
		public int GetWork() { return this.S.Work; }
		public int GetWorkEstimate() { return this.S.WorkEstimate; }
		public int GetWorkActual() { return this.S.WorkActual; }
		public int GetWorkRemaining() { return this.S.WorkRemaining; }
		/// <summary>
		/// A work estimate reruns costs only, actual work reruns everything, and remaining work is
		/// stored with a touch and no recompute.
		/// </summary>
		public void SetWorkEstimate(tdicore.Duration* pWork) { this.S.WorkEstimate = seconds(pWork); this.S.Touch(); this.S.Project.ComputeCost(); }
		public void SetWorkActual(tdicore.Duration* pWork) { this.S.WorkActual = seconds(pWork); this.S.Touch(); this.S.Project.ComputeAll(); }
		public void SetWorkRemaining(tdicore.Duration* pWork) { this.S.WorkRemaining = seconds(pWork); this.S.Touch(); }

		public void AddWork(tdicore.Duration* pWork)
		{
			LinkState s = this.S;
			// The sum is wrapped in a MelmeVex.Duration so that SetWork, which takes a native
			// duration, can derive units and reschedule; the wrapper is disposed after SetWork
			// returns, and SetWork only reads its seconds. A negative delta subtracts: work of
			// 3600 with a delta of -1800 sets 1800, and the sum has no floor at zero.
			using (MelmeVex.Duration work = new MelmeVex.Duration(s.Work + seconds(pWork)))
			{
				this.SetWork((tdicore.Duration*)work.GetRawPointer());
			}
		}

		/// <summary>
		/// ChangeWork is AddWork under another name, so it too rederives the units.
		/// </summary>
		public void ChangeWork(tdicore.Duration* pDelta) { this.AddWork(pDelta); }
		/// <summary>
		/// The estimate and actual deltas add straight to their fields without passing through
		/// SetWork, so the units stay as they are.
		/// </summary>
		public void ChangeWorkEstimate(tdicore.Duration* pDelta) { this.S.WorkEstimate += seconds(pDelta); this.S.Touch(); this.S.Project.ComputeCost(); }
		public void ChangeWorkActual(tdicore.Duration* pDelta) { this.S.WorkActual += seconds(pDelta); this.S.Touch(); this.S.Project.ComputeAll(); }

		/// <summary>
		/// A dependency may not link a task to itself, nor to one of its ancestors or descendants,
		/// nor close a cycle; an assignment needs a resource and a task not already joined. The
		/// ends checked become the link's ends, which ConnectEndpoints joins.
		/// </summary>
		public bool CanLink(Base* pSource, Base* pSink, LINKTYPES type, int units)
		{
			LinkState s = this.S;
			// The ends are written before the check, so they stay stored even when CanLink returns
			// false.
			s.Source = Module1.Of<BaseState>(pSource);
			s.Sink = Module1.Of<BaseState>(pSink);
			return LinkFunctions.CanLink(s.Project, s, s.Source, s.Sink, type);
		}

		/// <summary>
		/// Joins the ends (those last checked by CanLink, or again after DisconnectEndpoints) and
		/// reschedules.
		/// </summary>
		public void ConnectEndpoints()
		{
			LinkState s = this.S;
			// Connected is set only when both ends exist; with either end missing it comes out
			// false, and the recompute still runs.
			s.Connected = s.Source != null && s.Sink != null;
			s.Project.ComputeAll();
		}

		public void DisconnectEndpoints()
		{
			LinkState s = this.S;
			// Only the flag is cleared; Source and Sink are kept for a later ConnectEndpoints.
			s.Connected = false;
			s.Project.ComputeAll();
		}

		/// <summary>
		/// Moves the successor as the predecessor and the link now require.
		/// </summary>
		public void ApplyPredecessorRamifications()
		{
			// The successor moves only through this full recompute; nothing here changes it
			// directly.
			this.S.Project.ComputeAll();
		}

		/// <summary>
		/// Slot 0 backs the unnumbered cost accessors and is the only slot GetCostRemaining reads.
		/// </summary>
		public double GetCost() { return this.S.Costs[0]; }
		public double GetCostEstimate() { return this.S.CostsEstimate[0]; }
		public double GetCostActual() { return this.S.CostsActual[0]; }
		/// <summary>
		/// Variance is actual minus estimate: an actual of 120 against an estimate of 100 gives 20,
		/// and an underrun gives a negative value.
		/// </summary>
		public double GetCostVariance() { return this.S.CostsActual[0] - this.S.CostsEstimate[0]; }
		/// <summary>
		/// Cost setters, in every slot, only touch the state and run no recompute.
		/// </summary>
		public void SetCost(double value) { this.S.Costs[0] = value; this.S.Touch(); }
		public void SetCostEstimate(double value) { this.S.CostsEstimate[0] = value; this.S.Touch(); }
		public void SetCostActual(double value) { this.S.CostsActual[0] = value; this.S.Touch(); }
		public double GetCost1() { return this.S.Costs[1]; }
		public double GetCostEstimate1() { return this.S.CostsEstimate[1]; }
		public double GetCostActual1() { return this.S.CostsActual[1]; }
		public double GetCostVariance1() { return this.S.CostsActual[1] - this.S.CostsEstimate[1]; }
		public void SetCost1(double value) { this.S.Costs[1] = value; this.S.Touch(); }
		public void SetCostEstimate1(double value) { this.S.CostsEstimate[1] = value; this.S.Touch(); }
		public void SetCostActual1(double value) { this.S.CostsActual[1] = value; this.S.Touch(); }
		public double GetCost2() { return this.S.Costs[2]; }
		public double GetCostEstimate2() { return this.S.CostsEstimate[2]; }
		public double GetCostActual2() { return this.S.CostsActual[2]; }
		public double GetCostVariance2() { return this.S.CostsActual[2] - this.S.CostsEstimate[2]; }
		public void SetCost2(double value) { this.S.Costs[2] = value; this.S.Touch(); }
		public void SetCostEstimate2(double value) { this.S.CostsEstimate[2] = value; this.S.Touch(); }
		public void SetCostActual2(double value) { this.S.CostsActual[2] = value; this.S.Touch(); }
		public double GetCost3() { return this.S.Costs[3]; }
		public double GetCostEstimate3() { return this.S.CostsEstimate[3]; }
		public double GetCostActual3() { return this.S.CostsActual[3]; }
		public double GetCostVariance3() { return this.S.CostsActual[3] - this.S.CostsEstimate[3]; }
		public void SetCost3(double value) { this.S.Costs[3] = value; this.S.Touch(); }
		public void SetCostEstimate3(double value) { this.S.CostsEstimate[3] = value; this.S.Touch(); }
		public void SetCostActual3(double value) { this.S.CostsActual[3] = value; this.S.Touch(); }
		public double GetCost4() { return this.S.Costs[4]; }
		public double GetCostEstimate4() { return this.S.CostsEstimate[4]; }
		public double GetCostActual4() { return this.S.CostsActual[4]; }
		public double GetCostVariance4() { return this.S.CostsActual[4] - this.S.CostsEstimate[4]; }
		public void SetCost4(double value) { this.S.Costs[4] = value; this.S.Touch(); }
		public void SetCostEstimate4(double value) { this.S.CostsEstimate[4] = value; this.S.Touch(); }
		public void SetCostActual4(double value) { this.S.CostsActual[4] = value; this.S.Touch(); }
		public double GetCost5() { return this.S.Costs[5]; }
		public double GetCostEstimate5() { return this.S.CostsEstimate[5]; }
		public double GetCostActual5() { return this.S.CostsActual[5]; }
		public double GetCostVariance5() { return this.S.CostsActual[5] - this.S.CostsEstimate[5]; }
		public void SetCost5(double value) { this.S.Costs[5] = value; this.S.Touch(); }
		public void SetCostEstimate5(double value) { this.S.CostsEstimate[5] = value; this.S.Touch(); }
		public void SetCostActual5(double value) { this.S.CostsActual[5] = value; this.S.Touch(); }
		public double GetCost6() { return this.S.Costs[6]; }
		public double GetCostEstimate6() { return this.S.CostsEstimate[6]; }
		public double GetCostActual6() { return this.S.CostsActual[6]; }
		public double GetCostVariance6() { return this.S.CostsActual[6] - this.S.CostsEstimate[6]; }
		public void SetCost6(double value) { this.S.Costs[6] = value; this.S.Touch(); }
		public void SetCostEstimate6(double value) { this.S.CostsEstimate[6] = value; this.S.Touch(); }
		public void SetCostActual6(double value) { this.S.CostsActual[6] = value; this.S.Touch(); }
		public double GetCost7() { return this.S.Costs[7]; }
		public double GetCostEstimate7() { return this.S.CostsEstimate[7]; }
		public double GetCostActual7() { return this.S.CostsActual[7]; }
		public double GetCostVariance7() { return this.S.CostsActual[7] - this.S.CostsEstimate[7]; }
		public void SetCost7(double value) { this.S.Costs[7] = value; this.S.Touch(); }
		public void SetCostEstimate7(double value) { this.S.CostsEstimate[7] = value; this.S.Touch(); }
		public void SetCostActual7(double value) { this.S.CostsActual[7] = value; this.S.Touch(); }
		public double GetCost8() { return this.S.Costs[8]; }
		public double GetCostEstimate8() { return this.S.CostsEstimate[8]; }
		public double GetCostActual8() { return this.S.CostsActual[8]; }
		public double GetCostVariance8() { return this.S.CostsActual[8] - this.S.CostsEstimate[8]; }
		public void SetCost8(double value) { this.S.Costs[8] = value; this.S.Touch(); }
		public void SetCostEstimate8(double value) { this.S.CostsEstimate[8] = value; this.S.Touch(); }
		public void SetCostActual8(double value) { this.S.CostsActual[8] = value; this.S.Touch(); }
		public double GetCost9() { return this.S.Costs[9]; }
		public double GetCostEstimate9() { return this.S.CostsEstimate[9]; }
		public double GetCostActual9() { return this.S.CostsActual[9]; }
		public double GetCostVariance9() { return this.S.CostsActual[9] - this.S.CostsEstimate[9]; }
		public void SetCost9(double value) { this.S.Costs[9] = value; this.S.Touch(); }
		public void SetCostEstimate9(double value) { this.S.CostsEstimate[9] = value; this.S.Touch(); }
		public void SetCostActual9(double value) { this.S.CostsActual[9] = value; this.S.Touch(); }
		/// <summary>
		/// Slot 10 is the highest index the accessors use, so Costs, CostsEstimate and CostsActual
		/// must each hold at least eleven entries.
		/// </summary>
		public double GetCost10() { return this.S.Costs[10]; }
		public double GetCostEstimate10() { return this.S.CostsEstimate[10]; }
		public double GetCostActual10() { return this.S.CostsActual[10]; }
		public double GetCostVariance10() { return this.S.CostsActual[10] - this.S.CostsEstimate[10]; }
		public void SetCost10(double value) { this.S.Costs[10] = value; this.S.Touch(); }
		public void SetCostEstimate10(double value) { this.S.CostsEstimate[10] = value; this.S.Touch(); }
		public void SetCostActual10(double value) { this.S.CostsActual[10] = value; this.S.Touch(); }
	}
}
