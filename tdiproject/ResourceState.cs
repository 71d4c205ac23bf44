using System;
using System.Collections.Generic;

namespace tdiproject
{
	/// <summary>
	/// The state of a native Resource: a person with an e-mail, a role, an hourly rate, a level of
	/// effort and a time table, and the publish/subscribe/synchronize stamps.
	/// </summary>
	internal sealed class ResourceState : BaseState
	{
		internal string Email = "";

		internal string Initials = "";

		internal Resource.RESOURCETYPES Role = Resource.RESOURCETYPES.RT_MEMBER;

		internal double HourlyRate;

		internal double LevelOfEffort = 1.0;

		internal string TimeTableID = "";

		internal bool Overbooked;

		internal bool AutoNotify;

		internal int WorkReported;

		internal DateTime PublishedOn;

		internal DateTime SubscribedOn;

		internal DateTime SynchronizedOn;

		internal ResourceState(ProjectState project) : base(project, Base.TYPES.TASK_RESOURCE)
		{
		}

		internal override Dictionary<string, object> Columns()
		{
			Dictionary<string, object> columns = base.Columns();
			columns["Email"] = this.Email;
			columns["Initials"] = this.Initials;
			columns["Role"] = this.Role.ToString();
			columns["HourlyRate"] = this.HourlyRate;
			columns["LevelOfEffort"] = this.LevelOfEffort;
			columns["TimeTableID"] = this.TimeTableID;
			columns["AutoNotify"] = this.AutoNotify.ToString();
			columns["WorkReported"] = this.WorkReported;
			columns["PublishedOn"] = this.PublishedOn.ToString("s");
			columns["SubscribedOn"] = this.SubscribedOn.ToString("s");
			columns["SynchronizedOn"] = this.SynchronizedOn.ToString("s");
			return columns;
		}
	}
}
