using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using GaldaBex;
using TDINETMemberModel;
using ValsaFen.Information;

namespace ValsaFen.Interfaces
{
	/// <summary>
	/// A connection between a workspace and the server it is shared with: connecting, picking
	/// the task and report lists, import, export, publish, subscribe, synchronize and the
	/// membership.
	/// </summary>
	public interface IConnection : IDisposable
	{
		IActivityReporter ActivityReporter { get; set; }
		Form CallingForm { set; }
		ICredentials Credentials { set; }
		ITaskRequestor TaskRequestor { get; set; }
		List<ITaskRequestor> TaskRequestors { get; }
		IReportRequestor ReportRequestor { get; set; }
		List<IReportRequestor> ReportRequestors { get; }

		bool Connect(Uri uri);
		bool TestConnection();
		bool AcquireModels();
		bool Import(bool stayConnected, string memberFieldSwitches);
		bool Export(bool stayConnected, bool clearTaskList, string memberFieldSwitches, ProjectConfiguration.TaskFilters taskFilter);
		bool Publish(bool clearTaskList);
		bool Subscribe();
		bool Synchronize();
		bool Report();
		ITaskRequestor CreateProject(string displayName, string description);
		bool DeleteProject();
		bool DeleteTasks();
		bool DeleteWorkspace();
		bool AddMember(Member member);
		bool RemoveMember(Member member);
		void ChangeID(string fromID, string toID);
	}
}
