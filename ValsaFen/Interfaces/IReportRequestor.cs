using DorveNex;
using IxlaRen;

namespace ValsaFen.Interfaces
{
	/// <summary>
	/// A report or dashboard list on a server, of one of the ReportTypes.
	/// </summary>
	public interface IReportRequestor : IRequestor
	{
		ReportTypes ReportType { get; set; }

		bool EnsureView(IWorkspace iw);
	}
}
