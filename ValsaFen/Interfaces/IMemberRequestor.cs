using System.Collections.Generic;
using DorveNex;
using TDINETMemberModel;
using ValsaFen.Implementations.Common;

namespace ValsaFen.Interfaces
{
	/// <summary>
	/// Reads and writes the members of a workspace on a server.
	/// </summary>
	public interface IMemberRequestor : IRequestor
	{
		string CurrentUserServerID { get; }
		SortedList<string, PartialMemberData> NativeMembers { get; }

		bool Get();
		bool Post(IWorkspace iw);
		bool Synchronize(IWorkspace iw);
		bool AddMember(IWorkspace iw, Member member);
		bool RemoveMember(IWorkspace iw, Member member);
	}
}
