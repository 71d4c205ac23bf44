/*
 * Publishes a workspace's project summary as an item in a remote SharePoint list, using one of two
 * field layouts. BambooReport and MSProjectsReport choose between creating and updating: when the
 * workspace already holds this server's report ID, the update path first re-reads the list view to
 * confirm the stored item still exists, and creates a new item if it does not. Every create or
 * update builds a CAML batch string with initCAML, appendListItemXML, a layout-specific field
 * builder and the closing tags, then posts it with postListItems. After a create, the new item's
 * name is parsed from the response, and updateWorkspace stores the server, URL, report type and
 * item ID back into the workspace.
 */
namespace ValsaFen.Implementations.SharePoint2007
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Security;
	using System.Text;
	using System.Xml;

	using GaldaBex;
	using MelmeVex;
	using IxlaRen;
	using TDINETMemberModel;
	using DorveNex;
	using SymeRix;

	using ValsaFen.Interfaces;

	/// <summary>
	/// Summary description for ReportRequestor.
	/// </summary>
	public class ReportRequestor : Requestor, IReportRequestor
	{
		/// <summary>
		/// Template for one field element; the value in {1} is inserted unescaped, so text values
		/// go through xmlText first, while dates and numbers are appended exactly as formatted.
		/// </summary>
		private const string cFieldChunk = "<Field Name=\"{0}\">{1}</Field>";
		/// <summary>
		/// Index 0 is critical, 1 at risk and 2 on track; buildCoreMSProjectReport selects entries
		/// by index, so reordering the static constructor changes what is sent.
		/// </summary>
		private static string[] s_vfProjectHealth;
		/// <summary>
		/// Index 0 is open, 1 proposed, 2 not started and 3 closed; only index 0 is read in this
		/// class.
		/// </summary>
		private static string[] s_vfProjectStatus;
		private ReportTypes  mReportType;

		/// <summary>
		/// Static Constructor
		/// </summary>
		static ReportRequestor()
		{
			s_vfProjectHealth = new string[3];
			s_vfProjectHealth[0] = SharepointConfiguration.ProjectHealthCritical;
			s_vfProjectHealth[1] = SharepointConfiguration.ProjectHealthAtRisk;
			s_vfProjectHealth[2] = SharepointConfiguration.ProjectHealthOnTrack;

			s_vfProjectStatus = new string[4];
			s_vfProjectStatus[0] = SharepointConfiguration.ProjectStatusOpen;
			s_vfProjectStatus[1] = SharepointConfiguration.ProjectStatusProposed;
			s_vfProjectStatus[2] = SharepointConfiguration.ProjectStatusNotStarted;
			s_vfProjectStatus[3] = SharepointConfiguration.ProjectStatusClosed;
		}

		/// <summary>
		/// Public Interface
		/// </summary>
		public ReportTypes ReportType
		{
			get { return mReportType; }
			set { mReportType = value; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public ReportRequestor(Uri	uri, string ServerID) : base(ServerID, uri)
		{}

		/// <summary>
		/// Performs no request of its own; it returns false only once the activity reporter has
		/// been cancelled.
		/// </summary>
		public override bool Get()
		{
			if(mActivityReporter.Cancel == true)
				return false;

			return true;
		}

		/// <summary>
		/// Escapes a value for use as element text in a CAML batch.
		/// </summary>
		private static string xmlText(string value)
		{
			// Null passes through as null, which AppendFormat writes as an empty element;
			// otherwise markup characters become entities, so "R&D" is sent as "R&amp;D".
			return value == null ? null : SecurityElement.Escape(value);
		}

		/// <summary>
		/// Indicates that this task should be assigned to the current member.
		/// </summary>
		/// <param name="iw"></param>
		/// <returns></returns>
		private string fromMyAssignedTo(IWorkspace iw)
		{
			// Yields an empty value when there is no current member or the member has no server
			// ID; otherwise the server ID followed by ";#", for example "12;#".
			Member m = iw.Channel.CurrentMember;
			if(m == null)
				return "";

			if (m.HasServerID == false)
				return "";

			string	xmlResult = m.ServerID + ";#";

			return xmlResult;
		}

		/// <summary>
		/// Set workspace report information for this workspace.
		/// </summary>
		/// <param name="iw"></param>
		/// <param name="reportItemID"></param>
		private void updateWorkspace(IWorkspace iw, string reportItemID)
		{
			// A null item ID means creation failed, so the workspace keeps its previous report
			// data untouched.
			if(reportItemID == null)
				return;

			// All four report fields are written inside one "Report" transaction so they are
			// committed together.
			iw.OpenTransaction("Report");
			iw.ReportType   =  mReportType;
			iw.ReportID     = mServerID;
			iw.ReportURL    = mURI.ToString();
			iw.ReportItemID	= reportItemID;
			iw.CommitTransaction();
		}

		public bool BambooReport(IWorkspace iw)
		{
			// Both checks must pass: a workspace last reported to a different server gets a fresh
			// item here, and updateWorkspace then overwrites its report fields with this server's
			// values.
			if(iw.ReportID == this.mServerID && iw.HasReportID == true)
				return updateBambooReport(iw);

			// Returns true only when the create response yielded an item ID that could be stored
			// in the workspace.
			string reportItemID = this.createBambooReport(iw);
			if(reportItemID != null)
			{
				this.updateWorkspace(iw, reportItemID);

				return true;
			}

			return false;
		}
                
		/// <summary>
		/// Same create-or-update decision as BambooReport, using the MS Project field layout.
		/// </summary>
		public bool MSProjectsReport(IWorkspace iw)
		{
			if(iw.ReportID == this.mServerID && iw.HasReportID == true)
				return this.updateMSProjectReport(iw);

			string reportItemID = this.createMSProjectReport(iw);
			if(reportItemID != null)
			{
				this.updateWorkspace(iw, reportItemID);

				return true;
			}

						
			return false;
		}

		private List<string> parseListItems(XmlNode node)
		{
			List<string> items = new List<string>();

			// Rows without attributes and folder rows (flagged by ows_FSObjType) are skipped, so
			// only list items contribute names.
			ArrayList list = this.getRows(node);
			foreach (XmlNode rowNode in list)
			{
				XmlAttributeCollection atts = rowNode.Attributes;
				if (atts == null)
					continue;
                    
				if(this.isFolder(atts.GetNamedItem("ows_FSObjType")))
					continue;

				string name   = "";
				string fname  = "";
				string parent   = "";
				ISODateTime created  = null;
				ISODateTime modified = null;
				// Only the name is kept; the other ref and out values are read and discarded.
				this.getCommonAttributes(atts, ref name, ref fname, ref parent, out created, out modified, false);

				items.Add(name);
			}

			return items;
		}

		private List<string> getReportItems()
		{
			// Reads the items through the view mViewID; null is returned when there is no
			// response, which callers treat differently from an empty list.
			XmlNode responseNode = this.getListItems(this.mURI, this.mViewID, "");
			if (responseNode == null)
				return null;
			
			return this.parseListItems(responseNode);
		}

		private string parseNewReportItem(XmlNode item)
		{
			// Returns the name of the first non-folder row, or null when none is found, which the
			// callers treat as a failed creation.
			ArrayList list = this.getRows(item);
			foreach (XmlNode rowNode in list)
			{
				XmlAttributeCollection atts = rowNode.Attributes;
				if (atts == null)
					continue;
                    
				if(this.isFolder(atts.GetNamedItem("ows_FSObjType")))
					continue;

				string name    = "";
				string fname   = "";
				string parent    = "";
				ISODateTime created   = null;
				ISODateTime modified  = null;
				this.getCommonAttributes(atts, ref name, ref fname, ref parent, out created, out modified, false);

				return name;
			}

			return null;
		}                

		private string createBambooReport(IWorkspace iw)
		{
			//Start CAML Query	
			StringBuilder	sb   = new StringBuilder();
					
			// The append order matters: the closing method and batch tags appended at the end
			// close what initCAML and appendListItemXML opened here.
			this.initCAML(sb, mViewID);
			appendListItemXML(sb, "1", s_CAMLMethodNew);
			sb.AppendFormat("<Field Name='ID'>{0}</Field>", s_CAMLMethodNew);

			this.buildCoreBambooReport(iw, sb);
	
			sb.Append(s_closeMethod);
			sb.Append(s_closeBatch);

			XmlNode responseNode = this.postListItems(sb.ToString());

			return parseNewReportItem(responseNode);
		}       

		private string createMSProjectReport(IWorkspace iw)
		{
			//Start CAML Query	
			StringBuilder	sb   = new StringBuilder();
					
			this.initCAML(sb, mViewID);
			appendListItemXML(sb, "1", s_CAMLMethodNew);
			sb.AppendFormat("<Field Name='ID'>{0}</Field>", s_CAMLMethodNew);

			this.buildCoreMSProjectReport(iw, sb);
	
			sb.Append(s_closeMethod);
			sb.Append(s_closeBatch);

			XmlNode responseNode = this.postListItems(sb.ToString());

			return parseNewReportItem(responseNode);
		}                
                

		private bool updateBambooReport(IWorkspace iw)
		{
			// Search the reports to see if we're actually still in it...
			bool found = false;
			List<string> items = this.getReportItems();
			// getReportItems returns null rather than an empty list when the server gives no
			// response, so the update fails when the list could not be read.
			if(items == null)
				return false;
			// Exact, case-sensitive string comparison between each listed item name and the stored
			// ReportItemID.
			foreach(string	item in items)
			{
				if(item == iw.ReportItemID)
				{
					found = true;
					break;
				}
			}

			// if it's not in the report anymore, we need to create a new one...
			if(found == false)
			{
				// The stored item is gone from the list, so a new item is created and the
				// workspace is repointed to it.
				string reportItemID = this.createBambooReport(iw);
				if(reportItemID != null)
				{
					this.updateWorkspace(iw, reportItemID);

					return true;
				}
				return false;
			}

			// Start CAML Query	
			StringBuilder	sb   = new StringBuilder();

			this.initCAML(sb, mViewID);
			appendListItemXML(sb, "1", s_CAMLMethodUpdate);
			// The update targets the item ID stored in the workspace, escaped for element text.
			sb.AppendFormat("<Field Name='ID'>{0}</Field>", xmlText(iw.ReportItemID));

			this.buildCoreBambooReport(iw, sb);

			sb.Append(s_closeMethod);
			sb.Append(s_closeBatch);

			// The response is not inspected, so this path returns true whenever the list was read
			// and the item found.
			this.postListItems(sb.ToString());

			return true;
		}

		private bool updateMSProjectReport(IWorkspace iw)
		{
			// Search the reports to see if we're actually still in it...
			bool found = false;
			// Same flow as updateBambooReport: null list fails, a missing item is recreated,
			// otherwise the stored item is updated in place.
			List<string> items = this.getReportItems();
			if(items == null)
				return false;
			foreach(string	item in items)
			{
				if(item == iw.ReportItemID)
				{
					found = true;
					break;
				}
			}

			// if it's not in the report anymore, we need to create a new one...
			if(found == false)
			{
				string reportItemID = this.createMSProjectReport(iw);
				if(reportItemID != null)
				{
					this.updateWorkspace(iw, reportItemID);

					return true;
				}
				return false;
			}

			// Start CAML Query	
			StringBuilder	sb   = new StringBuilder();

			this.initCAML(sb, mViewID);
			appendListItemXML(sb, "1", s_CAMLMethodUpdate);
			sb.AppendFormat("<Field Name='ID'>{0}</Field>", xmlText(iw.ReportItemID));

			this.buildCoreMSProjectReport(iw, sb);

			sb.Append(s_closeMethod);
			sb.Append(s_closeBatch);

			this.postListItems(sb.ToString());

			return true;
		}                

		private void buildCoreBambooReport(IWorkspace iw,StringBuilder	sb)
		{
			Task task = iw.Project.TaskRoot;

			sb.AppendFormat(cFieldChunk, s_vfTitle,					xmlText(iw.DisplayName));
			sb.AppendFormat(cFieldChunk, "ProjectName",				xmlText(iw.DisplayName));

			// Invalid dates are sent as empty elements, so the corresponding list field is written
			// as blank.
			if(task.DateStartEstimate.IsValid == true)
				sb.AppendFormat(cFieldChunk, "BaselineStartDate",	ISODateTimeToSharePoint(task.DateStartEstimate));
			else
				sb.AppendFormat(cFieldChunk, "BaselineStartDate",	"");

			if(task.DateFinishEstimate.IsValid == true)
				sb.AppendFormat(cFieldChunk, "BaselineEndDate",		ISODateTimeToSharePoint(task.DateFinishEstimate));
			else
				sb.AppendFormat(cFieldChunk, "BaselineEndDate",		"");

			if(iw.Project.TaskRoot.DateStartActual.IsValid == true)
				sb.AppendFormat(cFieldChunk, "ActualStartDate",		ISODateTimeToSharePoint(iw.Project.TaskRoot.DateStartActual));
			else
				sb.AppendFormat(cFieldChunk, "ActualStartDate",		"");

			if(iw.Project.TaskRoot.DateFinishActual.IsValid == true)
				sb.AppendFormat(cFieldChunk, "ActualEndDate",		ISODateTimeToSharePoint(iw.Project.TaskRoot.DateFinishActual));
			else
				sb.AppendFormat(cFieldChunk, "ActualEndDate",		"");

			// ForecastedEndDate and CurrentProjectDueDate use DateFinish without an IsValid check,
			// unlike the baseline and actual dates.
			sb.AppendFormat(cFieldChunk, "ForecastedEndDate",		ISODateTimeToSharePoint(task.DateFinish));

			if(task.DateFinishEstimate.IsValid == true)
				sb.AppendFormat(cFieldChunk, "OriginalProjectDueDate",	ISODateTimeToSharePoint(task.DateFinishEstimate));
			else
				sb.AppendFormat(cFieldChunk, "OriginalProjectDueDate",	"");

			sb.AppendFormat(cFieldChunk, "CurrentProjectDueDate",	ISODateTimeToSharePoint(task.DateFinish));

			// Project Status
			if(task.IsCompleted == true)
				sb.AppendFormat(cFieldChunk, "ProjectStatus",			"Complete");

			sb.AppendFormat(cFieldChunk, "ProjectCompletion",		task.DurationPercentComplete.ToString());

			// The task duration is converted with the timetable's WorkingToRelative before being
			// expressed in days.
			Duration dur = task.TimeTable.WorkingToRelative(task.Duration);
			sb.AppendFormat(cFieldChunk, "Duration",				dur.InDays.ToString());

			sb.AppendFormat(cFieldChunk, "ProjectOriginalBudgetBAC",iw.Project.ScheduledValue.ToString());
			sb.AppendFormat(cFieldChunk, "ProjectCurrentExpenseAC",	iw.Project.ActualValue.ToString());
			sb.AppendFormat(cFieldChunk, "ProjectEarnedValueEV",	iw.Project.EarnedValue.ToString());

			// Project Health
			if(task.Status == Task.Statuses.Behind)
				sb.AppendFormat(cFieldChunk, "ProjectHealthOverallStatus",			"Late");
			else
				sb.AppendFormat(cFieldChunk, "ProjectHealthOverallStatus",			"On-track");

			// A negative finish variance reports the schedule as Late; zero or positive reports
			// On-track.
			if(task.DateFinishVariance.IsNegative == true)
				sb.AppendFormat(cFieldChunk, "ProjectHealthScheduleVarianceSta",	"Late");
			else
				sb.AppendFormat(cFieldChunk, "ProjectHealthScheduleVarianceSta",	"On-track");

			// Zero cost variance is On-track, negative is Over and positive is Under; for example
			// -50.0 yields "Over".
			if(task.CostVariance == 0.0)
				sb.AppendFormat(cFieldChunk, "ProjectHealthCostVarianceStatus",		"On-track");
			else if(task.CostVariance < 0.0)
				sb.AppendFormat(cFieldChunk, "ProjectHealthCostVarianceStatus",		"Over");
			else
				sb.AppendFormat(cFieldChunk, "ProjectHealthCostVarianceStatus",		"Under");

			sb.AppendFormat(cFieldChunk, "LinkToProjectSite",			xmlText(iw.Project.ServerURL));
		}


		/// <summary>
		/// Builds the MS Project layout fields for the root task; ProjStatus is always sent as the
		/// open status.
		/// </summary>
		private void buildCoreMSProjectReport(IWorkspace iw,StringBuilder	sb)
		{
			Task task = iw.Project.TaskRoot;

			sb.AppendFormat(cFieldChunk, s_vfTitle,					xmlText(iw.DisplayName));
			sb.AppendFormat(cFieldChunk, "ProjStatus",				s_vfProjectStatus[0]);
			sb.AppendFormat(cFieldChunk, "StartDate",				ISODateTimeToSharePoint(iw.Project.TaskRoot.DateStart));
			sb.AppendFormat(cFieldChunk, "EndDate",					ISODateTimeToSharePoint(iw.Project.TaskRoot.DateFinish));

			// Completed or on-track projects are reported as on track, and every other status
			// as at risk; the critical value is never sent.
			if(iw.Project.TaskRoot.Status == Task.Statuses.Completed || iw.Project.TaskRoot.Status == Task.Statuses.OnTrack)
				sb.AppendFormat(cFieldChunk, "ProjHealth",		s_vfProjectHealth[2]);
			else
				sb.AppendFormat(cFieldChunk, "ProjHealth",		s_vfProjectHealth[1]);

			// Empty when the current member is missing or has no server ID, leaving AssignedTo
			// blank.
			sb.AppendFormat(cFieldChunk, "AssignedTo",				fromMyAssignedTo(iw));
			sb.AppendFormat(cFieldChunk, "PercentComplete",		iw.Project.TaskRoot.DurationPercentComplete.ToString());
			sb.AppendFormat(cFieldChunk, "BudgetCurrency",			iw.Project.TaskRoot.Cost.ToString());

			// Unlike the Bamboo layout, BudgetDays is derived from the task's Work rather than its
			// Duration.
			Duration dur = iw.Project.TaskRoot.TimeTable.WorkingToRelative(iw.Project.TaskRoot.Work);
			sb.AppendFormat(cFieldChunk, "BudgetDays",				dur.InDays.ToString());

			// Notes are escaped because they are free text; a null note becomes an empty element.
			sb.AppendFormat(cFieldChunk, "ProjComments",				xmlText(iw.Project.TaskRoot.Notes));
		}
	}
}
