/*
 * Applies values fetched from the service to a local task. updatePTDField copies one string value
 * into a PartialTaskData: the field switch's TDName code picks the target property, and the
 * matching toMy helper converts the string. updateLocalTaskAssignments reconciles the task's
 * server-side resource assignments with the assigned-to list in that data. When the assignment
 * field is synced from the service, it also copies the work, actual work and remaining work
 * figures. updatePercentCompleteDuration copies duration percent complete and keeps the completion
 * stamp in step with it. Each applied change posts an activity message made of cSpaces and the
 * field's display name, and marks the affected fields unread on the task.
 */
using System.Collections.Generic;
using MeldaNo;
using GaldaBex;
using DorveNex;
using SymeRix;
using TDINETMemberModel;
using MelmeVex;
using DrataVia;

namespace ValsaFen.Implementations.SharePoint2007
{
	public partial class TaskRequestor : Requestor, Interfaces.ITaskRequestor
	{
		/// <summary>
		/// Dispatches on the short TDName code, and the first matching branch wins. A code with no
		/// branch leaves ptd unchanged and raises no error. Start and finish dates pass true to
		/// their converter only for the scheduled values DS and DF, and false for the estimate and
		/// actual variants. Ord uses the same number converter as the N fields. WBS, PWBS and AD
		/// are stored as the raw string.
		/// </summary>
		private void updatePTDField(Implementations.Common.PartialTaskData ptd,
			FieldSwitch fieldSwitch,
			string theValue)
		{
			// Codes are compared with case-sensitive string equality, so a TDName of "dn" matches
			// no branch.
			if (fieldSwitch.TDName == "DN")
				ptd.DisplayName = toMyText(theValue);
			else if (fieldSwitch.TDName == "N")
				ptd.Description = toMyNotes(theValue);
			else if (fieldSwitch.TDName == "Ord")
				ptd.Ordinal = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "WBS")
				ptd.WBS = theValue;
			else if (fieldSwitch.TDName == "PWBS")
				ptd.ParentWBS = theValue;
			else if (fieldSwitch.TDName == "AD")
				ptd.AssignedTo = theValue;
			else if (fieldSwitch.TDName == "PRI")
				ptd.Priority = toMyPriority(theValue);
			else if (fieldSwitch.TDName == "St")
				ptd.Status = toMyStatus(theValue);
			else if (fieldSwitch.TDName == "D")
				ptd.Duration = toMyDuration(theValue);
			else if (fieldSwitch.TDName == "DE")
				ptd.DurationEstimate = toMyDuration(theValue);
			else if (fieldSwitch.TDName == "DA")
				ptd.DurationActual = toMyDuration(theValue);
			else if (fieldSwitch.TDName == "DV")
				ptd.DurationVariance = toMyDuration(theValue);
			else if (fieldSwitch.TDName == "DR")
				ptd.DurationRemaining = toMyDuration(theValue);
			else if (fieldSwitch.TDName == "PCD")
				ptd.DurationPercentComplete = toMyPercentComplete(theValue);
			else if (fieldSwitch.TDName == "W")
				ptd.Work = toMyDuration(theValue);
			else if (fieldSwitch.TDName == "WE")
				ptd.WorkEstimate = toMyDuration(theValue);
			else if (fieldSwitch.TDName == "WA")
				ptd.WorkActual = toMyDuration(theValue);
			else if (fieldSwitch.TDName == "WV")
				ptd.WorkVariance = toMyDuration(theValue);
			else if (fieldSwitch.TDName == "WR")
				ptd.WorkRemaining = toMyDuration(theValue);
			else if (fieldSwitch.TDName == "PCW")
				ptd.WorkPercentComplete = toMyPercentComplete(theValue);
			else if (fieldSwitch.TDName == "DS")
				ptd.DateStart = toMyDateStart(theValue, true);
			else if (fieldSwitch.TDName == "DSE")
				ptd.DateStartEstimate = toMyDateStart(theValue, false);
			else if (fieldSwitch.TDName == "DSA")
				ptd.DateStartActual = toMyDateStart(theValue, false);
			else if (fieldSwitch.TDName == "DF")
				ptd.DateFinish = toMyDateFinish(theValue, true);
			else if (fieldSwitch.TDName == "DFE")
				ptd.DateFinishEstimate = toMyDateFinish(theValue, false);
			else if (fieldSwitch.TDName == "DFA")
				ptd.DateFinishActual = toMyDateFinish(theValue, false);
			else if (fieldSwitch.TDName == "C")
				ptd.Cost = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CE")
				ptd.CostEstimate = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CA")
				ptd.CostActual = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CV")
				ptd.CostVariance = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CR")
				ptd.CostResource = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CRE")
				ptd.CostResourceEstimate = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CRA")
				ptd.CostResourceActual = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CRR")
				ptd.CostResourceRemaining = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CRV")
				ptd.CostResourceVariance = toMyCost(theValue);
			else if (fieldSwitch.TDName == "T1")
				ptd.Text1 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T2")
				ptd.Text2 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T3")
				ptd.Text3 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T4")
				ptd.Text4 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T5")
				ptd.Text5 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T6")
				ptd.Text6 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T7")
				ptd.Text7 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T8")
				ptd.Text8 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T9")
				ptd.Text9 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T10")
				ptd.Text10 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T11")
				ptd.Text11 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T12")
				ptd.Text12 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T13")
				ptd.Text13 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T14")
				ptd.Text14 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T15")
				ptd.Text15 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T16")
				ptd.Text16 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T17")
				ptd.Text17 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T18")
				ptd.Text18 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T19")
				ptd.Text19 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T20")
				ptd.Text20 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T21")
				ptd.Text21 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T22")
				ptd.Text22 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T23")
				ptd.Text23 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T24")
				ptd.Text24 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T25")
				ptd.Text25 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T26")
				ptd.Text26 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T27")
				ptd.Text27 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T28")
				ptd.Text28 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T29")
				ptd.Text29 = toMyText(theValue);
			else if (fieldSwitch.TDName == "T30")
				ptd.Text30 = toMyText(theValue);
			else if (fieldSwitch.TDName == "N1")
				ptd.Number1 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N2")
				ptd.Number2 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N3")
				ptd.Number3 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N4")
				ptd.Number4 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N5")
				ptd.Number5 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N6")
				ptd.Number6 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N7")
				ptd.Number7 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N8")
				ptd.Number8 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N9")
				ptd.Number9 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N10")
				ptd.Number10 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N11")
				ptd.Number11 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N12")
				ptd.Number12 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N13")
				ptd.Number13 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N14")
				ptd.Number14 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N15")
				ptd.Number15 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N16")
				ptd.Number16 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N17")
				ptd.Number17 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N18")
				ptd.Number18 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N19")
				ptd.Number19 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "N20")
				ptd.Number20 = toMyNumber(theValue);
			else if (fieldSwitch.TDName == "C1")
				ptd.Cost1 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "C2")
				ptd.Cost2 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "C3")
				ptd.Cost3 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "C4")
				ptd.Cost4 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "C5")
				ptd.Cost5 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "C6")
				ptd.Cost6 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "C7")
				ptd.Cost7 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "C8")
				ptd.Cost8 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "C9")
				ptd.Cost9 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "C10")
				ptd.Cost10 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CE1")
				ptd.CostEstimate1 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CE2")
				ptd.CostEstimate2 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CE3")
				ptd.CostEstimate3 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CE4")
				ptd.CostEstimate4 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CE5")
				ptd.CostEstimate5 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CE6")
				ptd.CostEstimate6 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CE7")
				ptd.CostEstimate7 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CE8")
				ptd.CostEstimate8 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CE9")
				ptd.CostEstimate9 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CE10")
				ptd.CostEstimate10 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CA1")
				ptd.CostActual1 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CA2")
				ptd.CostActual2 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CA3")
				ptd.CostActual3 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CA4")
				ptd.CostActual4 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CA5")
				ptd.CostActual5 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CA6")
				ptd.CostActual6 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CA7")
				ptd.CostActual7 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CA8")
				ptd.CostActual8 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CA9")
				ptd.CostActual9 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CA10")
				ptd.CostActual10 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CV1")
				ptd.CostVariance1 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CV2")
				ptd.CostVariance2 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CV3")
				ptd.CostVariance3 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CV4")
				ptd.CostVariance4 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CV5")
				ptd.CostVariance5 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CV6")
				ptd.CostVariance6 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CV7")
				ptd.CostVariance7 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CV8")
				ptd.CostVariance8 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CV9")
				ptd.CostVariance9 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "CV10")
				ptd.CostVariance10 = toMyCost(theValue);
			else if (fieldSwitch.TDName == "DT1")
				ptd.Date1 = toMyDateTime(theValue);
			else if (fieldSwitch.TDName == "DT2")
				ptd.Date2 = toMyDateTime(theValue);
			else if (fieldSwitch.TDName == "DT3")
				ptd.Date3 = toMyDateTime(theValue);
			else if (fieldSwitch.TDName == "DT4")
				ptd.Date4 = toMyDateTime(theValue);
			else if (fieldSwitch.TDName == "DT5")
				ptd.Date5 = toMyDateTime(theValue);
			else if (fieldSwitch.TDName == "DT6")
				ptd.Date6 = toMyDateTime(theValue);
			else if (fieldSwitch.TDName == "DT7")
				ptd.Date7 = toMyDateTime(theValue);
			else if (fieldSwitch.TDName == "DT8")
				ptd.Date8 = toMyDateTime(theValue);
			else if (fieldSwitch.TDName == "DT9")
				ptd.Date9 = toMyDateTime(theValue);
			else if (fieldSwitch.TDName == "DT10")
				ptd.Date10 = toMyDateTime(theValue);
			else if (fieldSwitch.TDName == "F1")
				ptd.Flag1 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F1")
				ptd.Flag1 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F2")
				ptd.Flag2 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F3")
				ptd.Flag3 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F4")
				ptd.Flag4 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F5")
				ptd.Flag5 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F6")
				ptd.Flag6 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F7")
				ptd.Flag7 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F8")
				ptd.Flag8 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F9")
				ptd.Flag9 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F10")
				ptd.Flag10 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F11")
				ptd.Flag11 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F12")
				ptd.Flag12 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F13")
				ptd.Flag13 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F14")
				ptd.Flag14 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F15")
				ptd.Flag15 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F16")
				ptd.Flag16 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F17")
				ptd.Flag17 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F18")
				ptd.Flag18 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F19")
				ptd.Flag19 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "F20")
				ptd.Flag20 = toMyFlag(theValue);
			else if (fieldSwitch.TDName == "M") // Standard Field
				ptd.IsMilestone = toMyFlag(theValue);
		}
		/// <summary>
		/// Does nothing unless the AD field switch exists and is synced from the service; in that
		/// case neither assignments nor work fields change. Assignments are matched by server ID.
		/// Local ones missing from the listed IDs are unassigned. Listed IDs with no local
		/// assignment get a project resource, or, failing that, a channel member added to the
		/// project. The work blocks run only after this reconciliation, so the early return skips
		/// them too.
		/// </summary>
		private void updateLocalTaskAssignments(IWorkspace iw,
												string modifiedBy,
												Task tdTask,
												Implementations.Common.PartialTaskData ptd)
		{
			FieldSwitch fieldSwitch = findFieldSwitch("AD");
			if ((fieldSwitch != null) && (fieldSwitch.FromService))
			{
				// Returning early needs both an empty or null AssignedTo and a task with zero
				// assignments. With assignments present, control goes on to reconciliation, where
				// existing assignments can be removed.
				if (   (ptd.AssignedTo == null)
					|| (ptd.AssignedTo.Length == 0))
				{
					if (0 == tdTask.AssignmentCount)
					{		// No assignments in the PTD or the Task - no update needed
						return;
					}
				}
				// Server IDs resolved from the AssignedTo text; this list drives both the removal
				// pass and the addition pass.
				List<string> assignedToList = lookupFieldToServerIDs(ptd.AssignedTo);
				List<Resource> assignedResourceList = tdTask.AssignedResources;
				// Keyed by ServerID for the ContainsKey test in the addition pass; SortedList.Add
				// throws ArgumentException if two assigned resources share a ServerID.
				SortedList<string, Resource> existingAssignments = new SortedList<string, Resource>();
				// Removals are collected here and applied only after the scan of
				// existingAssignments has finished.
				List<Resource> assignmentsToRemove = new List<Resource>();
				// Populate the sorted list of server assignments
				foreach (Resource ra in assignedResourceList)
				{
					// Resources without a server ID are left out, so this method never unassigns
					// them and never treats them as already assigned.
					if (ra.HasServerID)
					{
						existingAssignments.Add(ra.ServerID, ra);
					}
				}
				bool found = false;
				// Remove assignments where the Resource is not found in the assignedToList
				foreach (KeyValuePair<string, Resource> pair in existingAssignments)
				{
					// Reset for each existing assignment; the inner loop is a linear search, so 3
					// existing assignments against 4 listed IDs cost up to 12 comparisons.
					found = false;
					foreach (string t_id in assignedToList)
					{
						if (pair.Key == t_id)
						{
							found = true;
							break;
						}
					}
					if (false == found)
					{
						assignmentsToRemove.Add(pair.Value);
						// W is marked unread once per removed assignment, before any unassign call
						// runs.
						tdTask.MarkUnread("W");
					}
				}
				foreach (Resource ra in assignmentsToRemove)
				{
					// Unassigns by the local task and resource IDs, not by the server ID.
					ProjectController.UnassignResource(iw.Project, tdTask.ID, ra.ID);
				}
				Resource theResource;
				Member newMember;
				// Only listed server IDs with no current server assignment are added.
				foreach (string serverID in assignedToList)
				{
					if (false == existingAssignments.ContainsKey(serverID))
					{
						// Create the Resource (and corresponding Member)
						theResource = iw.Project.FindResourceByServerID(serverID);
						// The project has no resource with this server ID, so a channel member is
						// looked up and added to the project, which yields the resource to assign.
						if (null == theResource)
						{	// No resource meaning Member is not a valid resource so see if there is a Member to use
							newMember = iw.Channel.FindMemberByServerID(serverID);
							if (null == newMember)
							{
								// With neither a resource nor a member, the ID is only logged and
								// theResource stays null, so no assignment is made for it.
								Logger.Log("Neither Resource nor Member found in current workspace");
							}
							else
							{
								theResource = ProjectController.AddMember(iw.Project, newMember);
							}
						}
						if (null != theResource)
						{
							// The new assignment takes the resource's own HourlyRate and
							// LevelOfEffort.
							ProjectController.AssignResource(iw.Project, tdTask.ID, theResource.ID,
								theResource.HourlyRate,
								theResource.LevelOfEffort);
						}
						// The message and the W unread mark are issued for every newly listed ID,
						// including one that was only logged as not found.
						mActivityReporter.Message = cSpaces + fieldSwitch.DisplayName;
						tdTask.MarkUnread("W");
					}
				}

				// EmptyWork is cleared first and set back to true only when the W field is not
				// synced from the service; the WA and WR blocks below follow the same pattern with
				// their own flags.
				tdTask.EmptyWork = false;
				fieldSwitch = findFieldSwitch("W");
				if ((fieldSwitch != null) && (fieldSwitch.FromService))
				{
					// Work is copied only when equivalentMinutes reports a difference, so an
					// equivalent value leaves the task untouched and marks nothing unread; a
					// change marks both D and W unread.
					if (!equivalentMinutes(tdTask.Work, ptd.Work))
					{
						tdTask.Work = ptd.Work;
						mActivityReporter.Message = cSpaces + fieldSwitch.DisplayName + " " + ptd.Work;
						tdTask.MarkUnread("D");
						tdTask.MarkUnread("W");
					}
				}
				else
				{
					tdTask.EmptyWork = true;
				}
				tdTask.EmptyWorkActual = false;
				fieldSwitch = findFieldSwitch("WA");
				if ((fieldSwitch != null) && (fieldSwitch.FromService))
				{
					// A change in actual work marks the actual fields DA and WA unread.
					if (!equivalentMinutes(tdTask.WorkActual, ptd.WorkActual))
					{
						tdTask.WorkActual = ptd.WorkActual;
						mActivityReporter.Message = cSpaces + fieldSwitch.DisplayName + " " + ptd.WorkActual;
						tdTask.MarkUnread("DA");
						tdTask.MarkUnread("WA");
					}
				}
				else
				{
					tdTask.EmptyWorkActual = true;
				}
				tdTask.EmptyWorkRemaining = false;
				fieldSwitch = findFieldSwitch("WR");
				if ((fieldSwitch != null) && (fieldSwitch.FromService))
				{
					// A change in remaining work marks D and W unread, the same fields as a Work
					// change, not DA or WA.
					if (!equivalentMinutes(tdTask.WorkRemaining, ptd.WorkRemaining))
					{
						tdTask.WorkRemaining = ptd.WorkRemaining;
						mActivityReporter.Message = cSpaces + fieldSwitch.DisplayName + " " + ptd.WorkRemaining;
						tdTask.MarkUnread("D");
						tdTask.MarkUnread("W");
					}
				}
				else
				{
					tdTask.EmptyWorkRemaining = true;
				}
			}
		}
		/// <summary>
		/// Summary tasks are never updated here, and an equivalent percent complete changes
		/// nothing. For a completed task, CompletedBy and CompletedOn are cleared before the new
		/// value is applied. They are set again, to modifiedBy and ptd.ModifiedOn, only if the task
		/// still reports completed afterward. If it no longer does, both stay null. displayName is
		/// used only in the activity message.
		/// </summary>
		private void updatePercentCompleteDuration(string modifiedBy,
												   string displayName,
												   Task tdTask,
												   Implementations.Common.PartialTaskData ptd)
		{
			if (   (!tdTask.IsSummary)
				&& (!equivalentPercentComplete(tdTask.DurationPercentComplete, ptd.DurationPercentComplete)))
			{
				if (tdTask.IsCompleted)
				{	// Clear the completed (allow modifications to complete vs not-complete)
					tdTask.CompletedBy = null;
					tdTask.CompletedOn = null;
				}
				mActivityReporter.Message = cSpaces + displayName + " " + ptd.DurationPercentComplete;
				tdTask.DurationPercentComplete = ptd.DurationPercentComplete;
				if (tdTask.IsCompleted)
				{	// Set the completed (after the update) (no modifications of percent complete, but we can change the date/time stamp on the completion
					tdTask.CompletedBy = modifiedBy;
					tdTask.CompletedOn = ptd.ModifiedOn;
				}
				// Only PCD is marked unread, whatever happened to the completion stamp.
				tdTask.MarkUnread("PCD");
			}
		}
	}
}
