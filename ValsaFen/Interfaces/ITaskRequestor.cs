using System.Collections.Generic;
using DorveNex;
using SymeRix;
using ValsaFen.Implementations.Common;

namespace ValsaFen.Interfaces
{
	/// <summary>
	/// Reads and writes the task list of a project on a server.
	/// </summary>
	public interface ITaskRequestor : IRequestor
	{
		string MemberFieldSwitches { set; }
		List<PartialTaskData> NativeTasks { get; }

		bool Create();
		bool Get();
		bool Post(IWorkspace iw);
		bool Synchronize(IWorkspace iw);
		bool EnsureView(IWorkspace iw);
		bool EnsureLayout(IWorkspace iw);
		string GetTaskDisplayUrl(Task tdTask);
		void UpdateLocalTask(IWorkspace iw, string modifiedBy, Task tdTask, PartialTaskData ptd, bool startAndFinishException);
	}
}
