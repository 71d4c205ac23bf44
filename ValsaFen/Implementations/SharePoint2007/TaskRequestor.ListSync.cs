using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Xml;

using ValsaFen.Common;
using ValsaFen.Implementations.Common;
using ValsaFen.Interfaces;
using ValsaFen.MOSSLists;
using MelmeVex;
using MeldaNo;
using SymeRix;
using DorveNex;

namespace ValsaFen.Implementations.SharePoint2007
{
	public partial class TaskRequestor : Requestor, ITaskRequestor
	{
		/// <summary>
		/// New items are posted in batches of this many tasks.
		/// </summary>
		private const int cChunkSize = 50;

		/// <summary>
		/// The plan priority each list priority stands for, in the order of s_vfPriorities: high,
		/// normal, low. The plan shows 600 and up as important or critical, 400 to 599 as normal.
		/// </summary>
		private static int[] s_myPriorities = new int[] { 800, 500, 200 };

		#region Reading the list

		/// <summary>
		/// Reads the list's columns, as EnsureLayout does, so that reading and writing use only the
		/// columns the list has: it sets the Project, ProjComments and Bamboo flags and marks each
		/// member field switch whose column is missing. A failed read is reported and changes
		/// nothing.
		/// </summary>
		private void schemaCheck()
		{
			Lists listService = new Lists();
			listService.Credentials = Credentials;
			listService.Url = generateURL(mURI, "_vti_bin/lists.asmx");
			listService.Proxy = generateProxy();
			XmlNode listNode = null;
			try
			{
				listNode = listService.GetList(mServerID);
			}
			catch (WebException wex)
			{
				mActivityReporter.ReportError(ErrorInterpreter.InterpretException(wex), wex.Message);
			}
			catch (System.Exception ex)
			{
				mActivityReporter.ReportError(ErrorInterpreter.InterpretException(ex), ex.Message);
			}
			finally
			{
				listService.Dispose();
			}
			if (listNode == null)
			{
				return;
			}
			Hashtable serverCols = buildSchemaHashtable(listNode);
			mContainsProjectLookup = serverCols.ContainsKey(cProjectLookupName);
			mContainsProjComments = serverCols.ContainsKey(cProjCommentsName);
			mBambooParentTask = serverCols.ContainsKey(cBambooParentTaskName);
			mBambooPredecessorTask = serverCols.ContainsKey(cBambooPredecessorTaskName);
			mBambooMilestone = serverCols.ContainsKey(cBambooMilestoneName);
			foreach (FieldSwitch fieldSwitch in mMemberFieldHashtable.Values)
			{
				if (serverCols.ContainsKey(fieldSwitch.SPName))
				{
					fieldSwitch.IsMissing = false;
				}
				else if (fieldSwitch.TDName == "N")
				{
					fieldSwitch.IsMissing = !mContainsProjComments;
				}
				else if (fieldSwitch.TDName == "M")
				{
					fieldSwitch.IsMissing = !mBambooMilestone;
				}
				else
				{
					fieldSwitch.IsMissing = true;
				}
			}
		}

		/// <summary>
		/// Turns the rows of a GetListItems reply into mNativeTasks. The list leaves empty values
		/// out of a row, so an active column with no attribute is read as empty; columns the list
		/// lacks are not read at all.
		/// </summary>
		private void parseTaskList(XmlNode batchNode)
		{
			mNativeTasks = new List<PartialTaskData>();
			foreach (XmlNode row in getRows(batchNode))
			{
				XmlAttributeCollection attrs = row.Attributes;
				string serverID = "";
				string createdBy = "";
				string modifiedBy = "";
				ISODateTime createdOn;
				ISODateTime modifiedOn;
				getCommonAttributes(attrs, ref serverID, ref createdBy, ref modifiedBy, out createdOn, out modifiedOn, false);
				PartialTaskData ptd = new PartialTaskData(serverID, modifiedBy, modifiedOn);
				ptd.CreatedBy = createdBy;
				ptd.CreatedOn = createdOn;
				foreach (FieldSwitch fieldSwitch in mMemberFieldHashtable.Values)
				{
					if (fieldSwitch.IsActive && !fieldSwitch.IsMissing)
					{
						// The same column swaps as in getNativeTasks and appendListItemXML.
						string spName = fieldSwitch.SPName;
						if (mContainsProjComments && fieldSwitch.TDName == "N")
						{
							spName = cProjCommentsName;
						}
						else if (mBambooMilestone && fieldSwitch.TDName == "M")
						{
							spName = cBambooMilestoneName;
						}
						XmlNode valueNode = attrs.GetNamedItem(s_owsPrefix + spName);
						updatePTDField(ptd, fieldSwitch, valueNode == null ? "" : valueNode.Value);
					}
				}
				XmlNode n = attrs.GetNamedItem(s_owsPrefix + cProjectLookupName);
				if (n != null)
				{
					ptd.ProjectLookupID = chopUserID(n.Value);
				}
				n = attrs.GetNamedItem(s_owsPrefix + cBambooParentTaskName);
				if (n != null)
				{
					ptd.ServerParentID = chopUserID(n.Value);
				}
				n = attrs.GetNamedItem(s_owsPrefix + cBambooPredecessorTaskName);
				if (n != null)
				{
					ptd.ServerPredecessorID = chopUserID(n.Value);
				}
				ptd.NormalizeStartAndFinishDates();
				mNativeTasks.Add(ptd);
			}
		}

		/// <summary>
		/// Server IDs of the tasks removed from the plan, from the project's removed items: a
		/// removed task's value is "serverID+ID". Other items, and tasks that never reached the
		/// server, have no such value and are left out.
		/// </summary>
		private Hashtable buildRemovedTasksHashtable(IWorkspace iw)
		{
			Hashtable removedTasksHashtable = new Hashtable();
			foreach (string removed in iw.Project.RemovedIDs.Values)
			{
				string[] removedParts = removed.Split('+');
				if (removedParts.Length == 2 && removedParts[0].Length > 0)
				{
					removedTasksHashtable[removedParts[0]] = removedParts[1];
				}
			}
			return removedTasksHashtable;
		}

		#endregion

		#region Writing the list

		/// <summary>
		/// Brings the list in line with the plan: one batch deletes the items of tasks removed
		/// from the plan and updates the items whose fields differ (compareTasks), then the tasks
		/// the list does not have yet are added. Reads the list first when Get has not run.
		/// </summary>
		private bool internalPost(IWorkspace iw)
		{
			if (mNativeTasks == null)
			{
				if (!Get())
				{
					return false;
				}
			}
			Hashtable removedTasksHashtable = buildRemovedTasksHashtable(iw);
			Hashtable taskHashtable = new Hashtable();
			foreach (PartialTaskData ptd in mNativeTasks)
			{
				taskHashtable[ptd.ServerID] = ptd;
			}
			StringBuilder sb = new StringBuilder(1000);
			initCAML(sb, mViewID);
			int methodId = 0;
			foreach (string serverID in removedTasksHashtable.Keys)
			{
				if (taskHashtable.ContainsKey(serverID))
				{
					methodId++;
					mActivityReporter.Message = "Removing task: " + ((PartialTaskData)taskHashtable[serverID]).DisplayName;
					appendListItemRemoveXML(sb, methodId.ToString(), serverID);
					taskHashtable.Remove(serverID);
				}
			}
			List<Task> tasks = iw.Project.Tasks;
			foreach (Task tdTask in tasks)
			{
				if (!tdTask.HasServerID || !tdTask.PassServerTaskFilter)
				{
					continue;
				}
				PartialTaskData ptd = (PartialTaskData)taskHashtable[tdTask.ServerID];
				if (ptd == null)
				{
					continue;
				}
				compareTasks(tdTask, ptd);
				if (ptd.Updatable)
				{
					methodId++;
					mActivityReporter.Message = "Updating task: " + tdTask.DisplayName;
					appendListItemXML(sb, methodId.ToString(), s_CAMLMethodUpdate, iw, tdTask, ptd);
				}
			}
			sb.Append(s_closeBatch);
			if (methodId > 0)
			{
				mActivityReporter.Message = "Posting " + methodId.ToString() + " changes...";
				if (postListItems(sb.ToString()) == null)
				{
					return false;
				}
			}
			return createTasks(iw, true, taskHashtable, tasks);
		}

		/// <summary>
		/// Adds to the list, in chunks, each task that passes the server filter and whose server ID
		/// is not in taskHashtable (server ID to PartialTaskData of the items the list has). The
		/// new items' IDs come back onto the tasks. Parent and predecessor columns are written for
		/// an item only once it exists, so a Bamboo list gets a second batch for them.
		/// </summary>
		private bool createTasks(IWorkspace iw, bool stayConnected, Hashtable taskHashtable, List<Task> tasks)
		{
			bool succeeded = true;
			List<Task> allCreated = new List<Task>();
			List<Task> tasksCreated = new List<Task>();
			StringBuilder sb = new StringBuilder(1000);
			initCAML(sb, mViewID);
			for (int i = 0; i < tasks.Count; i++)
			{
				Task tdTask = tasks[i];
				if (tdTask.PassServerTaskFilter && (!tdTask.HasServerID || !taskHashtable.ContainsKey(tdTask.ServerID)))
				{
					tasksCreated.Add(tdTask);
					appendListItemXML(sb, tasksCreated.Count.ToString(), s_CAMLMethodNew, iw, tdTask, null);
				}
				if ((tasksCreated.Count == cChunkSize) || ((i == tasks.Count - 1) && (tasksCreated.Count > 0)))
				{
					sb.Append(s_closeBatch);
					int start = allCreated.Count + 1;
					succeeded &= addChunk(stayConnected, iw.Project, sb.ToString(), tasksCreated, start, start + tasksCreated.Count - 1);
					allCreated.AddRange(tasksCreated);
					tasksCreated = new List<Task>();
					sb = new StringBuilder(1000);
					initCAML(sb, mViewID);
				}
			}
			if (IsBambooTaskMaster && (allCreated.Count > 0))
			{
				int methodId = 0;
				foreach (Task tdTask in allCreated)
				{
					if (tdTask.HasServerID)
					{
						methodId++;
						appendListItemBambooXML(sb, methodId.ToString(), s_CAMLMethodUpdate, iw, tdTask);
					}
				}
				sb.Append(s_closeBatch);
				mActivityReporter.Message = "Linking parents and predecessors...";
				succeeded &= (methodId == 0) || (postListItems(sb.ToString()) != null);
			}
			return succeeded;
		}

		/// <summary>
		/// Gives each new task the ID of the item made for it. A Result's ID is "method,New", and
		/// methods are numbered from 1 in the order of tasksCreated; a method the list refused
		/// has no row, and its task is reported and keeps no server ID.
		/// </summary>
		private void parseNewItems(List<Task> tasksCreated, XmlNode batchNode)
		{
			foreach (XmlNode result in batchNode)
			{
				if (result.Name != "Result")
				{
					continue;
				}
				XmlAttribute idAttrib = result.Attributes[s_vfID];
				int methodId = 0;
				if ((idAttrib == null) || !Int32.TryParse(idAttrib.Value.Split(',')[0], out methodId) || (methodId < 1) || (methodId > tasksCreated.Count))
				{
					continue;
				}
				Task task = tasksCreated[methodId - 1];
				XmlNode row = null;
				string errorText = "";
				foreach (XmlNode child in result)
				{
					if (child.Name == "z:row")
					{
						row = child;
					}
					else if (child.Name == "ErrorText")
					{
						errorText = child.InnerText;
					}
				}
				XmlNode serverIDNode = (row == null) ? null : row.Attributes.GetNamedItem(s_owsPrefix + s_vfID);
				if (serverIDNode == null)
				{
					mActivityReporter.Message = "Task not added: " + task.DisplayName + " " + errorText;
					continue;
				}
				task.ServerID = serverIDNode.Value;
				task.ServerURL = GetTaskDisplayUrl(task);
			}
		}

		#endregion

		#region Updating the plan

		/// <summary>
		/// Takes the server's values into the local task for each field whose switch has
		/// FromService set and whose value differs, reporting and marking each one unread. A new
		/// task (startAndFinishException) takes the start and finish even when their switches are
		/// off. Status, WBS, variances and the ordinal are computed by the plan and are not taken;
		/// work goes with the assignments.
		/// </summary>
		public void UpdateLocalTask(IWorkspace iw, string modifiedBy, Task tdTask, PartialTaskData ptd, bool startAndFinishException)
		{
			Logger.EnteringMethod();
			mActivityReporter.Message = "Updating local task: " + tdTask.DisplayName;

			if (takeFromService(tdTask, "DN", !equivalentText(tdTask.DisplayName, ptd.DisplayName))) tdTask.DisplayName = ptd.DisplayName;
			if (takeFromService(tdTask, "N", tdTask.Notes != ptd.Description)) tdTask.Notes = ptd.Description;
			int priority = toMyPriority(tdTask.Priority, ptd.Priority);
			if (takeFromService(tdTask, "PRI", tdTask.Priority != priority)) tdTask.Priority = priority;
			if (takeFromService(tdTask, "M", tdTask.IsMilestone != ptd.IsMilestone)) tdTask.IsMilestone = ptd.IsMilestone;

			if (takeFromService(tdTask, "D", !equivalentMinutes(tdTask.Duration, ptd.Duration))) tdTask.Duration = ptd.Duration;
			if (takeFromService(tdTask, "DE", !equivalentMinutes(tdTask.DurationEstimate, ptd.DurationEstimate))) tdTask.DurationEstimate = ptd.DurationEstimate;
			if (takeFromService(tdTask, "DA", !equivalentMinutes(tdTask.DurationActual, ptd.DurationActual))) tdTask.DurationActual = ptd.DurationActual;
			if (takeFromService(tdTask, "DR", !equivalentMinutes(tdTask.DurationRemaining, ptd.DurationRemaining))) tdTask.DurationRemaining = ptd.DurationRemaining;
			if (takeFromService(tdTask, "WE", !equivalentMinutes(tdTask.WorkEstimate, ptd.WorkEstimate))) tdTask.WorkEstimate = ptd.WorkEstimate;

			if (ptd.DateStart.IsValid && (startAndFinishException || takeFromService(tdTask, "DS", tdTask.DateStart != ptd.DateStart))) tdTask.DateStart = ptd.DateStart;
			if (ptd.DateFinish.IsValid && (startAndFinishException || takeFromService(tdTask, "DF", tdTask.DateFinish != ptd.DateFinish))) tdTask.DateFinish = ptd.DateFinish;
			if ((ptd.DateStartEstimate != null) && takeFromService(tdTask, "DSE", tdTask.DateStartEstimate != ptd.DateStartEstimate)) tdTask.DateStartEstimate = ptd.DateStartEstimate;
			if ((ptd.DateStartActual != null) && takeFromService(tdTask, "DSA", tdTask.DateStartActual != ptd.DateStartActual)) tdTask.DateStartActual = ptd.DateStartActual;
			if ((ptd.DateFinishEstimate != null) && takeFromService(tdTask, "DFE", tdTask.DateFinishEstimate != ptd.DateFinishEstimate)) tdTask.DateFinishEstimate = ptd.DateFinishEstimate;
			if ((ptd.DateFinishActual != null) && takeFromService(tdTask, "DFA", tdTask.DateFinishActual != ptd.DateFinishActual)) tdTask.DateFinishActual = ptd.DateFinishActual;

			FieldSwitch fieldSwitch = findFieldSwitch("PCD");
			if ((fieldSwitch != null) && fieldSwitch.FromService)
			{
				updatePercentCompleteDuration(modifiedBy, fieldSwitch.DisplayName, tdTask, ptd);
			}
			if (takeFromService(tdTask, "PCW", !equivalentPercentComplete(tdTask.WorkPercentComplete, ptd.WorkPercentComplete))) tdTask.WorkPercentComplete = ptd.WorkPercentComplete;

			if (takeFromService(tdTask, "C", !equivalentCost(tdTask.Cost, ptd.Cost))) tdTask.Cost = ptd.Cost;
			if (takeFromService(tdTask, "CE", !equivalentCost(tdTask.CostEstimate, ptd.CostEstimate))) tdTask.CostEstimate = ptd.CostEstimate;
			if (takeFromService(tdTask, "CA", !equivalentCost(tdTask.CostActual, ptd.CostActual))) tdTask.CostActual = ptd.CostActual;
			if (takeFromService(tdTask, "CR", !equivalentCost(tdTask.CostResource, ptd.CostResource))) tdTask.CostResource = ptd.CostResource;
			if (takeFromService(tdTask, "CRE", !equivalentCost(tdTask.CostResourceEstimate, ptd.CostResourceEstimate))) tdTask.CostResourceEstimate = ptd.CostResourceEstimate;
			if (takeFromService(tdTask, "CRA", !equivalentCost(tdTask.CostResourceActual, ptd.CostResourceActual))) tdTask.CostResourceActual = ptd.CostResourceActual;
			if (takeFromService(tdTask, "CRR", !equivalentCost(tdTask.CostResourceRemaining, ptd.CostResourceRemaining))) tdTask.CostResourceRemaining = ptd.CostResourceRemaining;

			if (takeFromService(tdTask, "T1", !equivalentText(tdTask.Text1, ptd.Text1))) tdTask.Text1 = ptd.Text1;
			if (takeFromService(tdTask, "T2", !equivalentText(tdTask.Text2, ptd.Text2))) tdTask.Text2 = ptd.Text2;
			if (takeFromService(tdTask, "T3", !equivalentText(tdTask.Text3, ptd.Text3))) tdTask.Text3 = ptd.Text3;
			if (takeFromService(tdTask, "T4", !equivalentText(tdTask.Text4, ptd.Text4))) tdTask.Text4 = ptd.Text4;
			if (takeFromService(tdTask, "T5", !equivalentText(tdTask.Text5, ptd.Text5))) tdTask.Text5 = ptd.Text5;
			if (takeFromService(tdTask, "T6", !equivalentText(tdTask.Text6, ptd.Text6))) tdTask.Text6 = ptd.Text6;
			if (takeFromService(tdTask, "T7", !equivalentText(tdTask.Text7, ptd.Text7))) tdTask.Text7 = ptd.Text7;
			if (takeFromService(tdTask, "T8", !equivalentText(tdTask.Text8, ptd.Text8))) tdTask.Text8 = ptd.Text8;
			if (takeFromService(tdTask, "T9", !equivalentText(tdTask.Text9, ptd.Text9))) tdTask.Text9 = ptd.Text9;
			if (takeFromService(tdTask, "T10", !equivalentText(tdTask.Text10, ptd.Text10))) tdTask.Text10 = ptd.Text10;
			if (takeFromService(tdTask, "T11", !equivalentText(tdTask.Text11, ptd.Text11))) tdTask.Text11 = ptd.Text11;
			if (takeFromService(tdTask, "T12", !equivalentText(tdTask.Text12, ptd.Text12))) tdTask.Text12 = ptd.Text12;
			if (takeFromService(tdTask, "T13", !equivalentText(tdTask.Text13, ptd.Text13))) tdTask.Text13 = ptd.Text13;
			if (takeFromService(tdTask, "T14", !equivalentText(tdTask.Text14, ptd.Text14))) tdTask.Text14 = ptd.Text14;
			if (takeFromService(tdTask, "T15", !equivalentText(tdTask.Text15, ptd.Text15))) tdTask.Text15 = ptd.Text15;
			if (takeFromService(tdTask, "T16", !equivalentText(tdTask.Text16, ptd.Text16))) tdTask.Text16 = ptd.Text16;
			if (takeFromService(tdTask, "T17", !equivalentText(tdTask.Text17, ptd.Text17))) tdTask.Text17 = ptd.Text17;
			if (takeFromService(tdTask, "T18", !equivalentText(tdTask.Text18, ptd.Text18))) tdTask.Text18 = ptd.Text18;
			if (takeFromService(tdTask, "T19", !equivalentText(tdTask.Text19, ptd.Text19))) tdTask.Text19 = ptd.Text19;
			if (takeFromService(tdTask, "T20", !equivalentText(tdTask.Text20, ptd.Text20))) tdTask.Text20 = ptd.Text20;
			if (takeFromService(tdTask, "T21", !equivalentText(tdTask.Text21, ptd.Text21))) tdTask.Text21 = ptd.Text21;
			if (takeFromService(tdTask, "T22", !equivalentText(tdTask.Text22, ptd.Text22))) tdTask.Text22 = ptd.Text22;
			if (takeFromService(tdTask, "T23", !equivalentText(tdTask.Text23, ptd.Text23))) tdTask.Text23 = ptd.Text23;
			if (takeFromService(tdTask, "T24", !equivalentText(tdTask.Text24, ptd.Text24))) tdTask.Text24 = ptd.Text24;
			if (takeFromService(tdTask, "T25", !equivalentText(tdTask.Text25, ptd.Text25))) tdTask.Text25 = ptd.Text25;
			if (takeFromService(tdTask, "T26", !equivalentText(tdTask.Text26, ptd.Text26))) tdTask.Text26 = ptd.Text26;
			if (takeFromService(tdTask, "T27", !equivalentText(tdTask.Text27, ptd.Text27))) tdTask.Text27 = ptd.Text27;
			if (takeFromService(tdTask, "T28", !equivalentText(tdTask.Text28, ptd.Text28))) tdTask.Text28 = ptd.Text28;
			if (takeFromService(tdTask, "T29", !equivalentText(tdTask.Text29, ptd.Text29))) tdTask.Text29 = ptd.Text29;
			if (takeFromService(tdTask, "T30", !equivalentText(tdTask.Text30, ptd.Text30))) tdTask.Text30 = ptd.Text30;

			if (takeFromService(tdTask, "N1", tdTask.Number1 != ptd.Number1)) tdTask.Number1 = ptd.Number1;
			if (takeFromService(tdTask, "N2", tdTask.Number2 != ptd.Number2)) tdTask.Number2 = ptd.Number2;
			if (takeFromService(tdTask, "N3", tdTask.Number3 != ptd.Number3)) tdTask.Number3 = ptd.Number3;
			if (takeFromService(tdTask, "N4", tdTask.Number4 != ptd.Number4)) tdTask.Number4 = ptd.Number4;
			if (takeFromService(tdTask, "N5", tdTask.Number5 != ptd.Number5)) tdTask.Number5 = ptd.Number5;
			if (takeFromService(tdTask, "N6", tdTask.Number6 != ptd.Number6)) tdTask.Number6 = ptd.Number6;
			if (takeFromService(tdTask, "N7", tdTask.Number7 != ptd.Number7)) tdTask.Number7 = ptd.Number7;
			if (takeFromService(tdTask, "N8", tdTask.Number8 != ptd.Number8)) tdTask.Number8 = ptd.Number8;
			if (takeFromService(tdTask, "N9", tdTask.Number9 != ptd.Number9)) tdTask.Number9 = ptd.Number9;
			if (takeFromService(tdTask, "N10", tdTask.Number10 != ptd.Number10)) tdTask.Number10 = ptd.Number10;
			if (takeFromService(tdTask, "N11", tdTask.Number11 != ptd.Number11)) tdTask.Number11 = ptd.Number11;
			if (takeFromService(tdTask, "N12", tdTask.Number12 != ptd.Number12)) tdTask.Number12 = ptd.Number12;
			if (takeFromService(tdTask, "N13", tdTask.Number13 != ptd.Number13)) tdTask.Number13 = ptd.Number13;
			if (takeFromService(tdTask, "N14", tdTask.Number14 != ptd.Number14)) tdTask.Number14 = ptd.Number14;
			if (takeFromService(tdTask, "N15", tdTask.Number15 != ptd.Number15)) tdTask.Number15 = ptd.Number15;
			if (takeFromService(tdTask, "N16", tdTask.Number16 != ptd.Number16)) tdTask.Number16 = ptd.Number16;
			if (takeFromService(tdTask, "N17", tdTask.Number17 != ptd.Number17)) tdTask.Number17 = ptd.Number17;
			if (takeFromService(tdTask, "N18", tdTask.Number18 != ptd.Number18)) tdTask.Number18 = ptd.Number18;
			if (takeFromService(tdTask, "N19", tdTask.Number19 != ptd.Number19)) tdTask.Number19 = ptd.Number19;
			if (takeFromService(tdTask, "N20", tdTask.Number20 != ptd.Number20)) tdTask.Number20 = ptd.Number20;

			if (takeFromService(tdTask, "C1", !equivalentCost(tdTask.Cost1, ptd.Cost1))) tdTask.Cost1 = ptd.Cost1;
			if (takeFromService(tdTask, "C2", !equivalentCost(tdTask.Cost2, ptd.Cost2))) tdTask.Cost2 = ptd.Cost2;
			if (takeFromService(tdTask, "C3", !equivalentCost(tdTask.Cost3, ptd.Cost3))) tdTask.Cost3 = ptd.Cost3;
			if (takeFromService(tdTask, "C4", !equivalentCost(tdTask.Cost4, ptd.Cost4))) tdTask.Cost4 = ptd.Cost4;
			if (takeFromService(tdTask, "C5", !equivalentCost(tdTask.Cost5, ptd.Cost5))) tdTask.Cost5 = ptd.Cost5;
			if (takeFromService(tdTask, "C6", !equivalentCost(tdTask.Cost6, ptd.Cost6))) tdTask.Cost6 = ptd.Cost6;
			if (takeFromService(tdTask, "C7", !equivalentCost(tdTask.Cost7, ptd.Cost7))) tdTask.Cost7 = ptd.Cost7;
			if (takeFromService(tdTask, "C8", !equivalentCost(tdTask.Cost8, ptd.Cost8))) tdTask.Cost8 = ptd.Cost8;
			if (takeFromService(tdTask, "C9", !equivalentCost(tdTask.Cost9, ptd.Cost9))) tdTask.Cost9 = ptd.Cost9;
			if (takeFromService(tdTask, "C10", !equivalentCost(tdTask.Cost10, ptd.Cost10))) tdTask.Cost10 = ptd.Cost10;
			if (takeFromService(tdTask, "CE1", !equivalentCost(tdTask.CostEstimate1, ptd.CostEstimate1))) tdTask.CostEstimate1 = ptd.CostEstimate1;
			if (takeFromService(tdTask, "CE2", !equivalentCost(tdTask.CostEstimate2, ptd.CostEstimate2))) tdTask.CostEstimate2 = ptd.CostEstimate2;
			if (takeFromService(tdTask, "CE3", !equivalentCost(tdTask.CostEstimate3, ptd.CostEstimate3))) tdTask.CostEstimate3 = ptd.CostEstimate3;
			if (takeFromService(tdTask, "CE4", !equivalentCost(tdTask.CostEstimate4, ptd.CostEstimate4))) tdTask.CostEstimate4 = ptd.CostEstimate4;
			if (takeFromService(tdTask, "CE5", !equivalentCost(tdTask.CostEstimate5, ptd.CostEstimate5))) tdTask.CostEstimate5 = ptd.CostEstimate5;
			if (takeFromService(tdTask, "CE6", !equivalentCost(tdTask.CostEstimate6, ptd.CostEstimate6))) tdTask.CostEstimate6 = ptd.CostEstimate6;
			if (takeFromService(tdTask, "CE7", !equivalentCost(tdTask.CostEstimate7, ptd.CostEstimate7))) tdTask.CostEstimate7 = ptd.CostEstimate7;
			if (takeFromService(tdTask, "CE8", !equivalentCost(tdTask.CostEstimate8, ptd.CostEstimate8))) tdTask.CostEstimate8 = ptd.CostEstimate8;
			if (takeFromService(tdTask, "CE9", !equivalentCost(tdTask.CostEstimate9, ptd.CostEstimate9))) tdTask.CostEstimate9 = ptd.CostEstimate9;
			if (takeFromService(tdTask, "CE10", !equivalentCost(tdTask.CostEstimate10, ptd.CostEstimate10))) tdTask.CostEstimate10 = ptd.CostEstimate10;
			if (takeFromService(tdTask, "CA1", !equivalentCost(tdTask.CostActual1, ptd.CostActual1))) tdTask.CostActual1 = ptd.CostActual1;
			if (takeFromService(tdTask, "CA2", !equivalentCost(tdTask.CostActual2, ptd.CostActual2))) tdTask.CostActual2 = ptd.CostActual2;
			if (takeFromService(tdTask, "CA3", !equivalentCost(tdTask.CostActual3, ptd.CostActual3))) tdTask.CostActual3 = ptd.CostActual3;
			if (takeFromService(tdTask, "CA4", !equivalentCost(tdTask.CostActual4, ptd.CostActual4))) tdTask.CostActual4 = ptd.CostActual4;
			if (takeFromService(tdTask, "CA5", !equivalentCost(tdTask.CostActual5, ptd.CostActual5))) tdTask.CostActual5 = ptd.CostActual5;
			if (takeFromService(tdTask, "CA6", !equivalentCost(tdTask.CostActual6, ptd.CostActual6))) tdTask.CostActual6 = ptd.CostActual6;
			if (takeFromService(tdTask, "CA7", !equivalentCost(tdTask.CostActual7, ptd.CostActual7))) tdTask.CostActual7 = ptd.CostActual7;
			if (takeFromService(tdTask, "CA8", !equivalentCost(tdTask.CostActual8, ptd.CostActual8))) tdTask.CostActual8 = ptd.CostActual8;
			if (takeFromService(tdTask, "CA9", !equivalentCost(tdTask.CostActual9, ptd.CostActual9))) tdTask.CostActual9 = ptd.CostActual9;
			if (takeFromService(tdTask, "CA10", !equivalentCost(tdTask.CostActual10, ptd.CostActual10))) tdTask.CostActual10 = ptd.CostActual10;

			if ((ptd.Date1 != null) && takeFromService(tdTask, "DT1", tdTask.Date1 != ptd.Date1)) tdTask.Date1 = ptd.Date1;
			if ((ptd.Date2 != null) && takeFromService(tdTask, "DT2", tdTask.Date2 != ptd.Date2)) tdTask.Date2 = ptd.Date2;
			if ((ptd.Date3 != null) && takeFromService(tdTask, "DT3", tdTask.Date3 != ptd.Date3)) tdTask.Date3 = ptd.Date3;
			if ((ptd.Date4 != null) && takeFromService(tdTask, "DT4", tdTask.Date4 != ptd.Date4)) tdTask.Date4 = ptd.Date4;
			if ((ptd.Date5 != null) && takeFromService(tdTask, "DT5", tdTask.Date5 != ptd.Date5)) tdTask.Date5 = ptd.Date5;
			if ((ptd.Date6 != null) && takeFromService(tdTask, "DT6", tdTask.Date6 != ptd.Date6)) tdTask.Date6 = ptd.Date6;
			if ((ptd.Date7 != null) && takeFromService(tdTask, "DT7", tdTask.Date7 != ptd.Date7)) tdTask.Date7 = ptd.Date7;
			if ((ptd.Date8 != null) && takeFromService(tdTask, "DT8", tdTask.Date8 != ptd.Date8)) tdTask.Date8 = ptd.Date8;
			if ((ptd.Date9 != null) && takeFromService(tdTask, "DT9", tdTask.Date9 != ptd.Date9)) tdTask.Date9 = ptd.Date9;
			if ((ptd.Date10 != null) && takeFromService(tdTask, "DT10", tdTask.Date10 != ptd.Date10)) tdTask.Date10 = ptd.Date10;

			if (takeFromService(tdTask, "F1", tdTask.Flag1 != ptd.Flag1)) tdTask.Flag1 = ptd.Flag1;
			if (takeFromService(tdTask, "F2", tdTask.Flag2 != ptd.Flag2)) tdTask.Flag2 = ptd.Flag2;
			if (takeFromService(tdTask, "F3", tdTask.Flag3 != ptd.Flag3)) tdTask.Flag3 = ptd.Flag3;
			if (takeFromService(tdTask, "F4", tdTask.Flag4 != ptd.Flag4)) tdTask.Flag4 = ptd.Flag4;
			if (takeFromService(tdTask, "F5", tdTask.Flag5 != ptd.Flag5)) tdTask.Flag5 = ptd.Flag5;
			if (takeFromService(tdTask, "F6", tdTask.Flag6 != ptd.Flag6)) tdTask.Flag6 = ptd.Flag6;
			if (takeFromService(tdTask, "F7", tdTask.Flag7 != ptd.Flag7)) tdTask.Flag7 = ptd.Flag7;
			if (takeFromService(tdTask, "F8", tdTask.Flag8 != ptd.Flag8)) tdTask.Flag8 = ptd.Flag8;
			if (takeFromService(tdTask, "F9", tdTask.Flag9 != ptd.Flag9)) tdTask.Flag9 = ptd.Flag9;
			if (takeFromService(tdTask, "F10", tdTask.Flag10 != ptd.Flag10)) tdTask.Flag10 = ptd.Flag10;
			if (takeFromService(tdTask, "F11", tdTask.Flag11 != ptd.Flag11)) tdTask.Flag11 = ptd.Flag11;
			if (takeFromService(tdTask, "F12", tdTask.Flag12 != ptd.Flag12)) tdTask.Flag12 = ptd.Flag12;
			if (takeFromService(tdTask, "F13", tdTask.Flag13 != ptd.Flag13)) tdTask.Flag13 = ptd.Flag13;
			if (takeFromService(tdTask, "F14", tdTask.Flag14 != ptd.Flag14)) tdTask.Flag14 = ptd.Flag14;
			if (takeFromService(tdTask, "F15", tdTask.Flag15 != ptd.Flag15)) tdTask.Flag15 = ptd.Flag15;
			if (takeFromService(tdTask, "F16", tdTask.Flag16 != ptd.Flag16)) tdTask.Flag16 = ptd.Flag16;
			if (takeFromService(tdTask, "F17", tdTask.Flag17 != ptd.Flag17)) tdTask.Flag17 = ptd.Flag17;
			if (takeFromService(tdTask, "F18", tdTask.Flag18 != ptd.Flag18)) tdTask.Flag18 = ptd.Flag18;
			if (takeFromService(tdTask, "F19", tdTask.Flag19 != ptd.Flag19)) tdTask.Flag19 = ptd.Flag19;
			if (takeFromService(tdTask, "F20", tdTask.Flag20 != ptd.Flag20)) tdTask.Flag20 = ptd.Flag20;

			updateLocalTaskAssignments(iw, modifiedBy, tdTask, ptd);
			Logger.ExitingMethod();
		}

		/// <summary>
		/// True when the field's switch takes values from the service and the server's value
		/// differs; the change is then reported and the field marked unread, and the caller sets
		/// the value.
		/// </summary>
		private bool takeFromService(Task tdTask, string tdName, bool differs)
		{
			FieldSwitch fieldSwitch = findFieldSwitch(tdName);
			if ((fieldSwitch == null) || !fieldSwitch.FromService || !differs)
			{
				return false;
			}
			mActivityReporter.Message = cSpaces + fieldSwitch.DisplayName;
			tdTask.MarkUnread(tdName);
			return true;
		}

		#endregion

		#region Values between the plan and the list

		/// <summary>
		/// Numbers, costs and percentages are written without grouping and with '.' as decimal
		/// point, as the list reads them whatever the local culture; a value that does not parse
		/// reads as 0.
		/// </summary>
		private static double toMyDouble(string value)
		{
			double number = 0.0;
			Double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
			return number;
		}

		private int toMyNumber(string value)
		{
			return (int)Math.Round(toMyDouble(value));
		}

		private string fromMyNumber(int number)
		{
			return number.ToString(CultureInfo.InvariantCulture);
		}

		private double toMyCost(string value)
		{
			return toMyDouble(value);
		}

		private string fromMyCost(double cost)
		{
			return cost.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The list keeps a percentage as a fraction (Percentage='TRUE' Min='0' Max='1'), as the plan
		/// does.
		/// </summary>
		private double toMyPercentComplete(string value)
		{
			return toMyDouble(value);
		}

		private string fromMyPercentComplete(double percentComplete)
		{
			return percentComplete.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A Boolean column reads as "1" or "0"; "TRUE" is taken as well.
		/// </summary>
		private bool toMyFlag(string value)
		{
			return (value == "1") || String.Equals(value, "TRUE", StringComparison.OrdinalIgnoreCase);
		}

		private string fromMyFlag(bool flag)
		{
			return flag ? "1" : "0";
		}

		/// <summary>
		/// Durations are text columns holding the plan's display form, e.g. "2.5d"; an empty or
		/// unreadable value is a zero duration.
		/// </summary>
		private Duration toMyDuration(string value)
		{
			Duration duration = Duration.ParseDisplayString(value);
			return (duration == null) ? new Duration() : duration;
		}

		private string fromMyDuration(Duration duration)
		{
			return (duration == null) ? null : duration.ToDisplayString();
		}

		/// <summary>
		/// Dates are read through sharepointRecordToISODateTime; an empty value gives null, which
		/// NormalizeStartAndFinishDates fills for the start and finish.
		/// </summary>
		private ISODateTime toMyDateStart(string value, bool requiresTimeZoneAdjustment)
		{
			return (value.Length == 0) ? null : sharepointRecordToISODateTime(value, requiresTimeZoneAdjustment);
		}

		private ISODateTime toMyDateFinish(string value, bool requiresTimeZoneAdjustment)
		{
			return (value.Length == 0) ? null : sharepointRecordToISODateTime(value, requiresTimeZoneAdjustment);
		}

		private ISODateTime toMyDateTime(string value)
		{
			return (value.Length == 0) ? null : sharepointRecordToISODateTime(value, false);
		}

		/// <summary>
		/// Null for a date that is not set, so the column is left out of the batch.
		/// </summary>
		private string fromMyDateTime(ISODateTime dateTime)
		{
			if ((dateTime == null) || !dateTime.IsValid)
			{
				return null;
			}
			return ISODateTimeToSharePoint(dateTime);
		}

		private string fromMyDateStart(ISODateTime dateStart)
		{
			return fromMyDateTime(dateStart);
		}

		private string fromMyDateFinish(ISODateTime dateFinish)
		{
			return fromMyDateTime(dateFinish);
		}

		/// <summary>
		/// The list's priority as its index in s_vfPriorities (0 high, 1 normal, 2 low); an
		/// unknown choice is normal.
		/// </summary>
		private int toMyPriority(string value)
		{
			int index = Array.IndexOf(s_vfPriorities, value);
			return (index < 0) ? 1 : index;
		}

		/// <summary>
		/// The plan priority for a list priority index: the task's own priority when it already
		/// falls under that list priority, else the one s_myPriorities gives.
		/// </summary>
		private int toMyPriority(int myPriority, int spPriority)
		{
			if ((spPriority < 0) || (spPriority >= s_myPriorities.Length))
			{
				spPriority = 1;
			}
			if (fromMyPriority(myPriority) == s_vfPriorities[spPriority])
			{
				return myPriority;
			}
			return s_myPriorities[spPriority];
		}

		private string fromMyPriority(int priority)
		{
			if (priority >= 600)
			{
				return s_vfPriorities[0];
			}
			if (priority >= 400)
			{
				return s_vfPriorities[1];
			}
			return s_vfPriorities[2];
		}

		/// <summary>
		/// The list's statuses against the plan's: Completed is Completed, Waiting is Blocked,
		/// Deferred is Behind, and Not Started and In Progress are on track.
		/// </summary>
		private Task.Statuses toMyStatus(string value)
		{
			if (value == s_vfStatuses[2])
			{
				return Task.Statuses.Completed;
			}
			if (value == s_vfStatuses[4])
			{
				return Task.Statuses.Blocked;
			}
			if (value == s_vfStatuses[3])
			{
				return Task.Statuses.Behind;
			}
			if ((value == s_vfStatuses[0]) || (value == s_vfStatuses[1]))
			{
				return Task.Statuses.OnTrack;
			}
			return Task.Statuses.UnknownStatus;
		}

		/// <summary>
		/// As toMyStatus the other way; a task on track is Not Started until some of it is done.
		/// </summary>
		private string fromMyStatus(Task.Statuses status, double percentComplete)
		{
			if ((status == Task.Statuses.Completed) || (percentComplete >= 1.0))
			{
				return s_vfStatuses[2];
			}
			if (status == Task.Statuses.Blocked)
			{
				return s_vfStatuses[4];
			}
			if (status == Task.Statuses.Behind)
			{
				return s_vfStatuses[3];
			}
			return (percentComplete > 0.0) ? s_vfStatuses[1] : s_vfStatuses[0];
		}

		/// <summary>
		/// The AssignedTo value "id;#" of the task's first resource that is a site user. "" when
		/// nobody is assigned, which clears the column; null when the resources assigned have no
		/// site user, which leaves the column as it is.
		/// </summary>
		private string fromMyAssignedTo(Task task)
		{
			List<Resource> resources = task.AssignedResources;
			if ((resources == null) || (resources.Count == 0))
			{
				return "";
			}
			foreach (Resource resource in resources)
			{
				if (resource.HasServerID)
				{
					return resource.ServerID + ";#";
				}
			}
			return null;
		}

		/// <summary>
		/// Equal to the minute; a duration that is not there equals only another that is not.
		/// </summary>
		private bool equivalentMinutes(Duration left, Duration right)
		{
			if ((left == null) || (right == null))
			{
				return (left == null) && (right == null);
			}
			return Math.Round(left.InMinutes) == Math.Round(right.InMinutes);
		}

		/// <summary>
		/// Equal to two decimals of a percent.
		/// </summary>
		private bool equivalentPercentComplete(double left, double right)
		{
			return Math.Round(left, 4) == Math.Round(right, 4);
		}

		/// <summary>
		/// Equal to the cent.
		/// </summary>
		private bool equivalentCost(double left, double right)
		{
			return Math.Round(left, 2) == Math.Round(right, 2);
		}

		#endregion
	}
}
