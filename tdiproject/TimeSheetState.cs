using System;

namespace tdiproject
{
	/// <summary>
	/// The state of a native TimeSheet: hours a resource reported on a task between two dates,
	/// with the notes of reporter, editor and approver, and the reported actual costs.
	/// </summary>
	internal sealed class TimeSheetState : BaseState
	{
		internal BaseState Resource;

		internal BaseState Task;

		internal string ActivityID = "";

		internal string ReportedBy = "";

		internal string ReporterNotes = "";

		internal string EditedBy = "";

		internal string EditorNotes = "";

		internal bool Approved;

		internal string ApprovedBy = "";

		internal string ApproverNotes = "";

		/// <summary>
		/// A new time sheet's dates are the current time, as a new date-time is.
		/// </summary>
		internal DateTime Start = DateTime.Now;

		internal DateTime Finish = DateTime.Now;

		internal DateTime ReportedOn = DateTime.Now;

		internal DateTime EditedOn = DateTime.Now;

		/// <summary>
		/// The hours worked on the task in the period, in seconds.
		/// </summary>
		internal int Hours;

		internal double[] CostsActual = new double[11];

		private System.Collections.Generic.Dictionary<string, System.IntPtr> m_strings;

		/// <summary>
		/// A text as a std::wstring kept under a name until the time sheet is freed.
		/// </summary>
		internal unsafe std.e* WString(string name, string text)
		{
			if (this.m_strings == null)
			{
				this.m_strings = new System.Collections.Generic.Dictionary<string, System.IntPtr>();
			}
			System.IntPtr p;
			if (!this.m_strings.TryGetValue(name, out p))
			{
				p = (System.IntPtr)Module1.New<std.e>(new tdicore.StringState(text));
				this.m_strings[name] = p;
			}
			Module1.Of<tdicore.StringState>((void*)p).Value = text;
			return (std.e*)p;
		}

		public override unsafe void Dispose()
		{
			if (this.m_strings != null)
			{
				foreach (System.IntPtr p in this.m_strings.Values)
				{
					Module1.delete((void*)p);
				}
				this.m_strings = null;
			}
			base.Dispose();
		}

		internal TimeSheetState(ProjectState project) : base(project, Base.TYPES.TASK_TIMESHEET)
		{
			this.ReportedBy = project.UserID;
		}

		internal override System.Collections.Generic.Dictionary<string, object> Columns()
		{
			System.Collections.Generic.Dictionary<string, object> columns = base.Columns();
			columns["ResourceID"] = (this.Resource == null) ? "" : this.Resource.ID;
			columns["TaskID"] = (this.Task == null) ? "" : this.Task.ID;
			columns["ActivityID"] = this.ActivityID;
			columns["ReportedBy"] = this.ReportedBy;
			columns["ReporterNotes"] = this.ReporterNotes;
			columns["EditedBy"] = this.EditedBy;
			columns["EditorNotes"] = this.EditorNotes;
			columns["Approved"] = this.Approved.ToString();
			columns["ApprovedBy"] = this.ApprovedBy;
			columns["ApproverNotes"] = this.ApproverNotes;
			columns["DateStart"] = this.Start.ToString("s");
			columns["DateFinish"] = this.Finish.ToString("s");
			columns["ReportedOn"] = this.ReportedOn.ToString("s");
			columns["EditedOn"] = this.EditedOn.ToString("s");
			columns["Hours"] = this.Hours;
			for (int i = 0; i < this.CostsActual.Length; i++)
			{
				columns["CostActual" + i] = this.CostsActual[i];
			}
			return columns;
		}

		internal override BaseState Snapshot()
		{
			TimeSheetState copy = (TimeSheetState)base.Snapshot();
			copy.CostsActual = (double[])this.CostsActual.Clone();
			copy.m_strings = null;
			return copy;
		}
	}
}
