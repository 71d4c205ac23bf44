using System;
using MelmeVex;
using CymeRo;

namespace IxlaRen
{
	/// <summary>
	/// One stored item of a model (member, hyperlink, task...), as models and their listeners
	/// reach it.
	/// </summary>
	public interface IBase
	{
		string ID { get; set; }
		string DisplayName { get; }
		string ServerID { get; }
		Uri URI { get; }
		bool IsRead { get; set; }
		bool IsDirty { get; }
		ISODateTime ModifiedOn { get; }

		bool Merge(IBase ib);
		void TimeStamp(string modifiedBy, ISODateTime modifiedOn);
		void TimeStamp(string modifiedBy, ISODateTime modifiedOn, string id);
		void ChangeID(string fromUserID, string toUserID);
		void ComputeIsDirty();
		void Open();
		void Commit(string modifiedBy, ISODateTime modifiedOn);
		void Abort();
		Record ToRecord();
	}
}
