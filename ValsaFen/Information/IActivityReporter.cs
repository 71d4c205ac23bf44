using ValsaFen.Common;

namespace ValsaFen.Information
{
	/// <summary>
	/// Progress, status and error sink of a long server or desktop operation: its steps, its
	/// messages, the user's cancel and the last error code.
	/// </summary>
	public interface IActivityReporter
	{
		bool Cancel { get; }
		ErrorCodes Status { get; }
		int Steps { set; }
		string Activity { set; }
		string Message { get; set; }

		void AddStep(string activity);
		/// <summary>
		/// Records the error code as the status; the message (none by default) is shown and logged.
		/// </summary>
		void ReportError(ErrorCodes errorCode, string message = null);
	}
}
