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

		internal DateTime Start;

		internal DateTime Finish;

		internal int HoursReported;

		internal int HoursScheduled;

		internal double[] CostsActual = new double[11];

		internal TimeSheetState(ProjectState project) : base(project, Base.TYPES.TASK_TIMESHEET)
		{
		}

		internal override BaseState Snapshot()
		{
			TimeSheetState copy = (TimeSheetState)base.Snapshot();
			copy.CostsActual = (double[])this.CostsActual.Clone();
			return copy;
		}
	}
}
