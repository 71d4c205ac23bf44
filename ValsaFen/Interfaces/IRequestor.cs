using System;
using System.Net;
using MelmeVex;
using ValsaFen.Information;

namespace ValsaFen.Interfaces
{
	/// <summary>
	/// One list or container on a server (a task list, the members, a library...), as the
	/// connections and the connection wizard reach it.
	/// </summary>
	public interface IRequestor
	{
		IActivityReporter ActivityReporter { set; }
		ICredentials Credentials { set; }
		Uri URI { get; set; }
		string ServerID { get; set; }
		bool HasServerID { get; }
		string DisplayName { get; }
		string Description { get; }
		string CreatedBy { get; }
		ISODateTime CreatedOn { get; }
		string ModifiedBy { get; }
		ISODateTime ModifiedOn { get; }
	}
}
