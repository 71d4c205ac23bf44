/*
 * Builds the CAML that reads task items from a SharePoint list and the CAML that writes them back.
 * getNativeTasks turns the active field switches in mMemberFieldHashtable into FieldRef elements,
 * fetches the list items for mURI and mViewID, and hands the reply to parseTaskList.
 * appendListItemXML writes one complete Method element for a task: an ID, the project, parent and
 * predecessor fields from appendListItemXMLSpecial, and one Field per outgoing switch, with values
 * from getSharePointDataValue. appendListItemBambooXML writes a narrower Method that carries only
 * the ID, parent, predecessor and milestone fields. The switch table and the flags
 * mContainsProjComments, mContainsProjectLookup, mBambooMilestone, mBambooParentTask,
 * mBambooPredecessorTask and mAction are shared by all of these and decide which element names and
 * values are emitted.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.Services;
using System.Xml;
using System.Xml.XPath;

using ValsaFen.Common;
using ValsaFen.Implementations.Common;
using MelmeVex;
using GaldaBex;
using ElteNo;
using MeldaNo;
using TDINETMemberModel;
using DorveNex;
using SymeRix;
using ValsaFen.Interfaces;

namespace ValsaFen.Implementations.SharePoint2007
{	
	public partial class TaskRequestor : Requestor, ITaskRequestor
	{
		/// <summary>
		/// Returns false only when getListItems returns null. In that case parseTaskList is not
		/// called, so nothing is parsed from the reply.
		/// </summary>
		protected bool getNativeTasks()
		{
			// schemaCheck runs before any field switch or flag is read below, so it must stay
			// first.
			schemaCheck();
			
			StringBuilder viewColumns = new StringBuilder();
			
			// The FieldRef order follows the enumeration order of the table's values. Only
			// switches with IsActive set are requested.
			foreach (FieldSwitch fieldSwitch in mMemberFieldHashtable.Values)
			{
				if (fieldSwitch.IsActive == true)
				{
					// Notes ("N") are read from ProjComments instead of the switch's own SPName
					// when that column exists. The milestone switch ("M") is read from
					// cBambooMilestoneName when mBambooMilestone is set. These are the same
					// substitutions appendListItemXML makes when writing.
					if(mContainsProjComments && fieldSwitch.TDName == "N")
					{
						viewColumns.Append("<FieldRef Name='ProjComments' />");
					}
					else if(mBambooMilestone && fieldSwitch.TDName == "M")
					{
						viewColumns.Append("<FieldRef Name='" + cBambooMilestoneName + "' />");
					}
					else
					{
						viewColumns.Append("<FieldRef Name='" + fieldSwitch.SPName + "' />");
					}
				}
			}
			
			// The parent and predecessor columns are added by flag alone, whatever the switches
			// say, and they come after all switch columns.
			if (mBambooParentTask)
			{
				viewColumns.Append("<FieldRef Name='" + cBambooParentTaskName + "' />");
			}
			
			if (mBambooPredecessorTask)
			{
				viewColumns.Append("<FieldRef Name='" + cBambooPredecessorTaskName + "' />");
			}
			
			// The concatenated FieldRef elements go in as a single string, with no ViewFields
			// wrapper added here.
			XmlNode xNode = getListItems(mURI, mViewID, viewColumns.ToString());
			if (xNode == null)
			{
				return false;
			}
			parseTaskList(xNode);
			return true;
		}

		/// <summary>
		/// Maps a switch's TDName to the text sent for that field. A null result means
		/// appendListItemXML writes no element for the field. Most branches return a bare value
		/// that the caller wraps in a Field element. "N" and "AD" instead return a complete Field
		/// element, which the caller appends unchanged. Any TDName that matches no branch falls
		/// through to null. ptd is read only by the DT1 to DT10 branches and may be null.
		/// </summary>
		private string getSharePointDataValue(FieldSwitch fieldSwitch, Task task, PartialTaskData ptd)
		{
			if (fieldSwitch.TDName == "Ord")
			{
				return fromMyNumber(task.UIOrdinal);
			}
			else if (fieldSwitch.TDName == "DN")
			{
				return fromMyText(task.DisplayName);
			}
			else if (fieldSwitch.TDName == "N")
			{
				// The notes text goes inside CDATA rather than being escaped. The element name is
				// ProjComments when that column exists, and Body otherwise.
				string fromMyNotesResult = fromMyNotes(task.Notes);
				// On Publish, empty notes give null, so no notes element is written. On any other
				// action an empty CDATA element is written, which sends an empty value.
				if (mAction == Actions.Publish)
				{
					if(fromMyNotesResult.Length > 0)
					{
						if(mContainsProjComments)
						{
							return "<Field Name=\"ProjComments\"><![CDATA[" + fromMyNotesResult + "]]></Field>";
						}
						else
						{
							return "<Field Name=\"Body\"><![CDATA[" + fromMyNotesResult + "]]></Field>";
						}
					}
					else
					{
						return null;
					}
				}
				else
				{
					if(mContainsProjComments)
					{
						return "<Field Name=\"ProjComments\"><![CDATA[" + fromMyNotesResult + "]]></Field>";
					}
					else
					{
						return "<Field Name=\"Body\"><![CDATA[" + fromMyNotesResult + "]]></Field>";
					}
				}
			}
			else if (fieldSwitch.TDName == "DS")
			{
				return fromMyDateStart(task.DateStart);
			}
			else if (fieldSwitch.TDName == "DSE")
			{
				return fromMyDateStart(task.DateStartEstimate);
			}
			else if (fieldSwitch.TDName == "DSA")
			{
				return fromMyDateStart(task.DateStartActual);
			}
			else if (fieldSwitch.TDName == "DSV")
			{
				return fromMyDuration(task.DateStartVariance);
			}
			else if (fieldSwitch.TDName == "DF")
			{
				return fromMyDateFinish(task.DateFinish);
			}
			else if (fieldSwitch.TDName == "DFE")
			{
				return fromMyDateFinish(task.DateFinishEstimate);
			}
			else if (fieldSwitch.TDName == "DFA")
			{
				return fromMyDateFinish(task.DateFinishActual);
			}
			else if (fieldSwitch.TDName == "DFV")
			{
				return fromMyDuration(task.DateFinishVariance);
			}
			else if (fieldSwitch.TDName == "D")
			{
				return fromMyDuration(task.Duration);
			}
			else if (fieldSwitch.TDName == "DE")
			{
				return fromMyDuration(task.DurationEstimate);
			}
			else if (fieldSwitch.TDName == "DA")
			{
				return fromMyDuration(task.DurationActual);
			}
			else if (fieldSwitch.TDName == "DV")
			{
				return fromMyDuration(task.DurationVariance);
			}
			else if (fieldSwitch.TDName == "DR")
			{
				return fromMyDuration(task.DurationRemaining);
			}
			else if (fieldSwitch.TDName == "W")
			{
				return fromMyDuration(task.Work);
			}
			else if (fieldSwitch.TDName == "WE")
			{
				return fromMyDuration(task.WorkEstimate);
			}
			else if (fieldSwitch.TDName == "WA")
			{
				return fromMyDuration(task.WorkActual);
			}
			else if (fieldSwitch.TDName == "WV")
			{
				return fromMyDuration(task.WorkVariance);
			}
			else if (fieldSwitch.TDName == "WR")
			{
				return fromMyDuration(task.WorkRemaining);
			}
			else if (fieldSwitch.TDName == "AD")
			{
				// A null result from fromMyAssignedTo always gives null. An empty result gives
				// null on Publish but an empty AssignedTo element otherwise, mirroring the notes
				// rule above.
				string fromMyAssignedToResult = fromMyAssignedTo(task);
				if(fromMyAssignedToResult != null)
				{
					if (mAction == Actions.Publish)
					{
						if(fromMyAssignedToResult.Length > 0)
						{
							// The result is inserted as returned, with no CDATA and no escaping
							// here.
							return "<Field Name=\"AssignedTo\">" + fromMyAssignedToResult + "</Field>";
						}
						else
						{
							return null;
						}
					}
					else
					{
						return "<Field Name=\"AssignedTo\">" + fromMyAssignedToResult + "</Field>";
					}
				}
				return null;
			}
			else if (fieldSwitch.TDName == "PCD")
			{
				return fromMyPercentComplete(task.DurationPercentComplete);
			}
			else if (fieldSwitch.TDName == "PCW")
			{
				return fromMyPercentComplete(task.WorkPercentComplete);
			}
			else if (fieldSwitch.TDName == "PRI")
			{
				return fromMyPriority(task.Priority);
			}
			else if (fieldSwitch.TDName == "St")
			{
				// Status is computed from both the status value and the duration percent complete.
				return fromMyStatus(task.Status, task.DurationPercentComplete);
			}
			else if (fieldSwitch.TDName == "WBS")
			{
				// When WBS is null or empty the sortable form is returned instead. For example,
				// WBS "" with WBSSortable "X" returns "X". If both are null the result is null and
				// the field is skipped.
				string wbs = task.WBS;
				if ((null == wbs)
					|| (0 == wbs.Length))
				{
					wbs = task.WBSSortable;
				}
				return wbs;
			}
			else if (fieldSwitch.TDName == "PWBS")
			{
				// The same fallback as for WBS, applied to the parent's WBS.
				string parentWBS = task.ParentWBS;
				if ((null == parentWBS)
					|| (0 == parentWBS.Length))
				{
					parentWBS = task.ParentWBSSortable;
				}
				return parentWBS;
			}
			else if (fieldSwitch.TDName == "C")
			{
				return fromMyCost(task.Cost);
			}
			else if (fieldSwitch.TDName == "CE")
			{
				return fromMyCost(task.CostEstimate);
			}
			else if (fieldSwitch.TDName == "CA")
			{
				return fromMyCost(task.CostActual);
			}
			else if (fieldSwitch.TDName == "CV")
			{
				return fromMyCost(task.CostVariance);
			}
			else if (fieldSwitch.TDName == "CR")
			{
				return fromMyCost(task.CostResource);
			}
			else if (fieldSwitch.TDName == "CRE")
			{
				return fromMyCost(task.CostResourceEstimate);
			}
			else if (fieldSwitch.TDName == "CRA")
			{
				return fromMyCost(task.CostResourceActual);
			}
			else if (fieldSwitch.TDName == "CRR")
			{
				return fromMyCost(task.CostResourceRemaining);
			}
			else if (fieldSwitch.TDName == "CRV")
			{
				return fromMyCost(task.CostResourceVariance);
			}
			else if (fieldSwitch.TDName == "MyW")
			{
				// MyWork is formatted as a duration, like the other work fields.
				Duration myWork = task.MyWork;
				return fromMyDuration(myWork);
			}
			else if (fieldSwitch.TDName == "T1")
			{
				return fromMyText(task.Text1);
			}
			else if (fieldSwitch.TDName == "T2")
			{
				return fromMyText(task.Text2);
			}
			else if (fieldSwitch.TDName == "T3")
			{
				return fromMyText(task.Text3);
			}
			else if (fieldSwitch.TDName == "T4")
			{
				return fromMyText(task.Text4);
			}
			else if (fieldSwitch.TDName == "T5")
			{
				return fromMyText(task.Text5);
			}
			else if (fieldSwitch.TDName == "T6")
			{
				return fromMyText(task.Text6);
			}
			else if (fieldSwitch.TDName == "T7")
			{
				return fromMyText(task.Text7);
			}
			else if (fieldSwitch.TDName == "T8")
			{
				return fromMyText(task.Text8);
			}
			else if (fieldSwitch.TDName == "T9")
			{
				return fromMyText(task.Text9);
			}
			else if (fieldSwitch.TDName == "T10")
			{
				return fromMyText(task.Text10);
			}
			else if (fieldSwitch.TDName == "T11")
			{
				return fromMyText(task.Text11);
			}
			else if (fieldSwitch.TDName == "T12")
			{
				return fromMyText(task.Text12);
			}
			else if (fieldSwitch.TDName == "T13")
			{
				return fromMyText(task.Text13);
			}
			else if (fieldSwitch.TDName == "T14")
			{
				return fromMyText(task.Text14);
			}
			else if (fieldSwitch.TDName == "T15")
			{
				return fromMyText(task.Text15);
			}
			else if (fieldSwitch.TDName == "T16")
			{
				return fromMyText(task.Text16);
			}
			else if (fieldSwitch.TDName == "T17")
			{
				return fromMyText(task.Text17);
			}
			else if (fieldSwitch.TDName == "T18")
			{
				return fromMyText(task.Text18);
			}
			else if (fieldSwitch.TDName == "T19")
			{
				return fromMyText(task.Text19);
			}
			else if (fieldSwitch.TDName == "T20")
			{
				return fromMyText(task.Text20);
			}
			else if (fieldSwitch.TDName == "T21")
			{
				return fromMyText(task.Text21);
			}
			else if (fieldSwitch.TDName == "T22")
			{
				return fromMyText(task.Text22);
			}
			else if (fieldSwitch.TDName == "T23")
			{
				return fromMyText(task.Text23);
			}
			else if (fieldSwitch.TDName == "T24")
			{
				return fromMyText(task.Text24);
			}
			else if (fieldSwitch.TDName == "T25")
			{
				return fromMyText(task.Text25);
			}
			else if (fieldSwitch.TDName == "T26")
			{
				return fromMyText(task.Text26);
			}
			else if (fieldSwitch.TDName == "T27")
			{
				return fromMyText(task.Text27);
			}
			else if (fieldSwitch.TDName == "T28")
			{
				return fromMyText(task.Text28);
			}
			else if (fieldSwitch.TDName == "T29")
			{
				return fromMyText(task.Text29);
			}
			else if (fieldSwitch.TDName == "T30")
			{
				return fromMyText(task.Text30);
			}
			else if (fieldSwitch.TDName == "N1")
			{
				// The numeric fields N1 to N20 use plain ToString instead of a fromMy helper, so
				// they never return null and are always written when the switch is sent.
				return (task.Number1).ToString();
			}
			else if (fieldSwitch.TDName == "N2")
			{
				return (task.Number2).ToString();
			}
			else if (fieldSwitch.TDName == "N3")
			{
				return (task.Number3).ToString();
			}
			else if (fieldSwitch.TDName == "N4")
			{
				return (task.Number4).ToString();
			}
			else if (fieldSwitch.TDName == "N5")
			{
				return (task.Number5).ToString();
			}
			else if (fieldSwitch.TDName == "N6")
			{
				return (task.Number6).ToString();
			}
			else if (fieldSwitch.TDName == "N7")
			{
				return (task.Number7).ToString();
			}
			else if (fieldSwitch.TDName == "N8")
			{
				return (task.Number8).ToString();
			}
			else if (fieldSwitch.TDName == "N9")
			{
				return (task.Number9).ToString();
			}
			else if (fieldSwitch.TDName == "N10")
			{
				return (task.Number10).ToString();
			}
			else if (fieldSwitch.TDName == "N11")
			{
				return (task.Number11).ToString();
			}
			else if (fieldSwitch.TDName == "N12")
			{
				return (task.Number12).ToString();
			}
			else if (fieldSwitch.TDName == "N13")
			{
				return (task.Number13).ToString();
			}
			else if (fieldSwitch.TDName == "N14")
			{
				return (task.Number14).ToString();
			}
			else if (fieldSwitch.TDName == "N15")
			{
				return (task.Number15).ToString();
			}
			else if (fieldSwitch.TDName == "N16")
			{
				return (task.Number16).ToString();
			}
			else if (fieldSwitch.TDName == "N17")
			{
				return (task.Number17).ToString();
			}
			else if (fieldSwitch.TDName == "N18")
			{
				return (task.Number18).ToString();
			}
			else if (fieldSwitch.TDName == "N19")
			{
				return (task.Number19).ToString();
			}
			else if (fieldSwitch.TDName == "N20")
			{
				return (task.Number20).ToString();
			}
			else if (fieldSwitch.TDName == "C1")
			{
				// C1 to C10, CE1 to CE10, CA1 to CA10 and CV1 to CV10 all go through fromMyCost,
				// just like the summary cost fields above.
				return fromMyCost(task.Cost1);
			}
			else if (fieldSwitch.TDName == "C2")
			{
				return fromMyCost(task.Cost2);
			}
			else if (fieldSwitch.TDName == "C3")
			{
				return fromMyCost(task.Cost3);
			}
			else if (fieldSwitch.TDName == "C4")
			{
				return fromMyCost(task.Cost4);
			}
			else if (fieldSwitch.TDName == "C5")
			{
				return fromMyCost(task.Cost5);
			}
			else if (fieldSwitch.TDName == "C6")
			{
				return fromMyCost(task.Cost6);
			}
			else if (fieldSwitch.TDName == "C7")
			{
				return fromMyCost(task.Cost7);
			}
			else if (fieldSwitch.TDName == "C8")
			{
				return fromMyCost(task.Cost8);
			}
			else if (fieldSwitch.TDName == "C9")
			{
				return fromMyCost(task.Cost9);
			}
			else if (fieldSwitch.TDName == "C10")
			{
				return fromMyCost(task.Cost10);
			}
			else if (fieldSwitch.TDName == "CE1")
			{
				return fromMyCost(task.CostEstimate1);
			}
			else if (fieldSwitch.TDName == "CE2")
			{
				return fromMyCost(task.CostEstimate2);
			}
			else if (fieldSwitch.TDName == "CE3")
			{
				return fromMyCost(task.CostEstimate3);
			}
			else if (fieldSwitch.TDName == "CE4")
			{
				return fromMyCost(task.CostEstimate4);
			}
			else if (fieldSwitch.TDName == "CE5")
			{
				return fromMyCost(task.CostEstimate5);
			}
			else if (fieldSwitch.TDName == "CE6")
			{
				return fromMyCost(task.CostEstimate6);
			}
			else if (fieldSwitch.TDName == "CE7")
			{
				return fromMyCost(task.CostEstimate7);
			}
			else if (fieldSwitch.TDName == "CE8")
			{
				return fromMyCost(task.CostEstimate8);
			}
			else if (fieldSwitch.TDName == "CE9")
			{
				return fromMyCost(task.CostEstimate9);
			}
			else if (fieldSwitch.TDName == "CE10")
			{
				return fromMyCost(task.CostEstimate10);
			}
			else if (fieldSwitch.TDName == "CA1")
			{
				return fromMyCost(task.CostActual1);
			}
			else if (fieldSwitch.TDName == "CA2")
			{
				return fromMyCost(task.CostActual2);
			}
			else if (fieldSwitch.TDName == "CA3")
			{
				return fromMyCost(task.CostActual3);
			}
			else if (fieldSwitch.TDName == "CA4")
			{
				return fromMyCost(task.CostActual4);
			}
			else if (fieldSwitch.TDName == "CA5")
			{
				return fromMyCost(task.CostActual5);
			}
			else if (fieldSwitch.TDName == "CA6")
			{
				return fromMyCost(task.CostActual6);
			}
			else if (fieldSwitch.TDName == "CA7")
			{
				return fromMyCost(task.CostActual7);
			}
			else if (fieldSwitch.TDName == "CA8")
			{
				return fromMyCost(task.CostActual8);
			}
			else if (fieldSwitch.TDName == "CA9")
			{
				return fromMyCost(task.CostActual9);
			}
			else if (fieldSwitch.TDName == "CA10")
			{
				return fromMyCost(task.CostActual10);
			}
			else if (fieldSwitch.TDName == "CV1")
			{
				return fromMyCost(task.CostVariance1);
			}
			else if (fieldSwitch.TDName == "CV2")
			{
				return fromMyCost(task.CostVariance2);
			}
			else if (fieldSwitch.TDName == "CV3")
			{
				return fromMyCost(task.CostVariance3);
			}
			else if (fieldSwitch.TDName == "CV4")
			{
				return fromMyCost(task.CostVariance4);
			}
			else if (fieldSwitch.TDName == "CV5")
			{
				return fromMyCost(task.CostVariance5);
			}
			else if (fieldSwitch.TDName == "CV6")
			{
				return fromMyCost(task.CostVariance6);
			}
			else if (fieldSwitch.TDName == "CV7")
			{
				return fromMyCost(task.CostVariance7);
			}
			else if (fieldSwitch.TDName == "CV8")
			{
				return fromMyCost(task.CostVariance8);
			}
			else if (fieldSwitch.TDName == "CV9")
			{
				return fromMyCost(task.CostVariance9);
			}
			else if (fieldSwitch.TDName == "CV10")
			{
				return fromMyCost(task.CostVariance10);
			}
			else if (fieldSwitch.TDName == "DT1")
			{
				// A null date normally means "omit this field". When partial task data exists and
				// holds a non-null Date1, the null becomes "" so an empty Field element is
				// written. For example, with ptd.Date1 set and task.Date1 giving null, the output
				// is an empty element. With ptd null the field is left out. DT2 to DT10 repeat
				// this rule with their own date.
				string result = fromMyDateTime(task.Date1);
				if(ptd != null && result == null && ptd.Date1 != null)
				{
					result = "";
				}
				return result;
			}
			else if (fieldSwitch.TDName == "DT2")
			{
				string result = fromMyDateTime(task.Date2);
				if(ptd != null && result == null && ptd.Date2 != null)
				{
					result = "";
				}
				return result;
			}
			else if (fieldSwitch.TDName == "DT3")
			{
				string result = fromMyDateTime(task.Date3);
				if(ptd != null && result == null && ptd.Date3 != null)
				{
					result = "";
				}
				return result;
			}
			else if (fieldSwitch.TDName == "DT4")
			{
				string result = fromMyDateTime(task.Date4);
				if(ptd != null && result == null && ptd.Date4 != null)
				{
					result = "";
				}
				return result;
			}
			else if (fieldSwitch.TDName == "DT5")
			{
				string result = fromMyDateTime(task.Date5);
				if(ptd != null && result == null && ptd.Date5 != null)
				{
					result = "";
				}
				return result;
			}
			else if (fieldSwitch.TDName == "DT6")
			{
				string result = fromMyDateTime(task.Date6);
				if(ptd != null && result == null && ptd.Date6 != null)
				{
					result = "";
				}
				return result;
			}
			else if (fieldSwitch.TDName == "DT7")
			{
				string result = fromMyDateTime(task.Date7);
				if(ptd != null && result == null && ptd.Date7 != null)
				{
					result = "";
				}
				return result;
			}
			else if (fieldSwitch.TDName == "DT8")
			{
				string result = fromMyDateTime(task.Date8);
				if(ptd != null && result == null && ptd.Date8 != null)
				{
					result = "";
				}
				return result;
			}
			else if (fieldSwitch.TDName == "DT9")
			{
				string result = fromMyDateTime(task.Date9);
				if(ptd != null && result == null && ptd.Date9 != null)
				{
					result = "";
				}
				return result;
			}
			else if (fieldSwitch.TDName == "DT10")
			{
				string result = fromMyDateTime(task.Date10);
				if(ptd != null && result == null && ptd.Date10 != null)
				{
					result = "";
				}
				return result;
			}
			else if (fieldSwitch.TDName == "F1")
			{
				// Flags F1 to F20 are formatted by fromMyFlag. The Name attribute comes from the
				// switch's SPName, chosen by the caller.
				return fromMyFlag(task.Flag1);
			}
			else if (fieldSwitch.TDName == "F2")
			{
				return fromMyFlag(task.Flag2);
			}
			else if (fieldSwitch.TDName == "F3")
			{
				return fromMyFlag(task.Flag3);
			}
			else if (fieldSwitch.TDName == "F4")
			{
				return fromMyFlag(task.Flag4);
			}
			else if (fieldSwitch.TDName == "F5")
			{
				return fromMyFlag(task.Flag5);
			}
			else if (fieldSwitch.TDName == "F6")
			{
				return fromMyFlag(task.Flag6);
			}
			else if (fieldSwitch.TDName == "F7")
			{
				return fromMyFlag(task.Flag7);
			}
			else if (fieldSwitch.TDName == "F8")
			{
				return fromMyFlag(task.Flag8);
			}
			else if (fieldSwitch.TDName == "F9")
			{
				return fromMyFlag(task.Flag9);
			}
			else if (fieldSwitch.TDName == "F10")
			{
				return fromMyFlag(task.Flag10);
			}
			else if (fieldSwitch.TDName == "F11")
			{
				return fromMyFlag(task.Flag11);
			}
			else if (fieldSwitch.TDName == "F12")
			{
				return fromMyFlag(task.Flag12);
			}
			else if (fieldSwitch.TDName == "F13")
			{
				return fromMyFlag(task.Flag13);
			}
			else if (fieldSwitch.TDName == "F14")
			{
				return fromMyFlag(task.Flag14);
			}
			else if (fieldSwitch.TDName == "F15")
			{
				return fromMyFlag(task.Flag15);
			}
			else if (fieldSwitch.TDName == "F16")
			{
				return fromMyFlag(task.Flag16);
			}
			else if (fieldSwitch.TDName == "F17")
			{
				return fromMyFlag(task.Flag17);
			}
			else if (fieldSwitch.TDName == "F18")
			{
				return fromMyFlag(task.Flag18);
			}
			else if (fieldSwitch.TDName == "F19")
			{
				return fromMyFlag(task.Flag19);
			}
			else if (fieldSwitch.TDName == "F20")
			{
				return fromMyFlag(task.Flag20);
			}
			else if (fieldSwitch.TDName == "M")
			{
				// The milestone flag uses the same formatter as the custom flags. Its element name
				// is swapped for cBambooMilestoneName in the caller when mBambooMilestone is set.
				return fromMyFlag(task.IsMilestone);
			}
			
			// Reached for every TDName not listed above, so such switches produce no element.
			return null;
		}
		
		/// <summary>
		/// Appends the fields that do not come from the switch table. Project is written only when
		/// the project lookup column exists and the workspace has a report URL, and its value is
		/// ReportItemID. The parent and predecessor fields are written only for Update commands, so
		/// New commands never carry them.
		/// </summary>
		private void appendListItemXMLSpecial(StringBuilder sb, string cmd, IWorkspace iw, Task tdTask)
		{	
			if(mContainsProjectLookup && iw.HasReportURL)
			{
				sb.AppendFormat("<Field Name='Project'>{0}</Field>", iw.ReportItemID);
			}
			
			if (mBambooParentTask && cmd.Equals(s_CAMLMethodUpdate))
			{
				// Outside the all-tasks filter the parent is always cleared. Inside it, a task
				// with no ServerParentID also gets an empty value, so a stale parent is not left
				// behind.
				if (iw.ServerTaskFilter == ProjectConfiguration.TaskFilters.AllTasks)
				{
					if(tdTask.ServerParentID != null && tdTask.ServerParentID.Length > 0)
					{
						Logger.Log("ServerParentID: " + tdTask.ServerParentID);
						sb.AppendFormat("<Field Name='{0}'>{1}</Field>", cBambooParentTaskName, tdTask.ServerParentID);
					}
					else
					{
						Logger.Log("Task " + tdTask.DisplayName + " was unable to find ServerParentID");
						sb.AppendFormat("<Field Name='{0}'></Field>", cBambooParentTaskName);
					}
				}
				else
				{
					sb.AppendFormat("<Field Name='{0}'></Field>", cBambooParentTaskName);
				}
			}
			
			if (mBambooPredecessorTask && cmd.Equals(s_CAMLMethodUpdate))
			{
				if (iw.ServerTaskFilter == ProjectConfiguration.TaskFilters.AllTasks)
				{
					// Only the first predecessor is sent. With three predecessors, only
					// tdPredecessors[0].ServerID is written. An empty ServerID on that first
					// predecessor sends an empty value instead.
					List<Task> tdPredecessors = tdTask.Predecessors;
					if(tdPredecessors.Count == 0)
					{
						Logger.Log("Task " + tdTask.DisplayName + " has no predecessors");
						sb.AppendFormat("<Field Name='{0}'></Field>", cBambooPredecessorTaskName);
					}
					else
					{
						if(tdPredecessors[0].ServerID == null || tdPredecessors[0].ServerID.Length == 0)
						{
							Logger.Log("Predecessor Task " + tdPredecessors[0].DisplayName + " has no ServerID");
							sb.AppendFormat("<Field Name='{0}'></Field>", cBambooPredecessorTaskName);
						}
						else
						{
							sb.AppendFormat("<Field Name='{0}'>{1}</Field>", cBambooPredecessorTaskName, tdPredecessors[0].ServerID);
						}
					}
				}
				else
				{
					// Outside the all-tasks filter the predecessor is always sent empty, as the
					// parent is.
					sb.AppendFormat("<Field Name='{0}'></Field>", cBambooPredecessorTaskName);
				}
			}
		}

		/// <summary>
		/// Writes one full Method element into sb. The three-argument overload opens it, and
		/// s_closeMethod at the end closes it. Every Method started here is closed before return,
		/// so several calls can be appended one after another into the same builder.
		/// </summary>
		protected void appendListItemXML(StringBuilder sb, string id, string cmd, IWorkspace iw, Task tdTask, PartialTaskData ptd)
		{
			Logger.EnteringMethod();
			
			appendListItemXML(sb, id, cmd);
			
			// A New command puts s_CAMLMethodNew itself into the ID field. Every other command
			// uses the task's ServerID.
			if (cmd.Equals(s_CAMLMethodNew))
			{
				sb.AppendFormat("<Field Name='ID'>{0}</Field>", s_CAMLMethodNew);
			}
			else
			{
				sb.AppendFormat("<Field Name='ID'>{0}</Field>", tdTask.ServerID);
			}

			// The special fields are written before the table-driven ones, so they always precede
			// them in the output.
			appendListItemXMLSpecial(sb, cmd, iw, tdTask);
			
			foreach (FieldSwitch fieldSwitch in mMemberFieldHashtable.Values)
			{
				// The outgoing filter is !IsMissing and ToService, not the IsActive test that
				// getNativeTasks uses for reading. A switch can therefore be read without being
				// written, or written without being read.
				if (!fieldSwitch.IsMissing && fieldSwitch.ToService)
				{
					string spName = fieldSwitch.SPName;
					// This is the same milestone name substitution that getNativeTasks applies
					// when requesting columns.
					if(mBambooMilestone && fieldSwitch.TDName == "M")
					{
						spName = cBambooMilestoneName;
					}
					
					string value = getSharePointDataValue(fieldSwitch, tdTask, ptd);
					// A null from getSharePointDataValue skips the switch entirely. An empty
					// string still writes an empty element.
					if (value != null)
					{
						// Notes and assignment values are already complete Field elements carrying
						// their own Name, so wrapping them again would nest the elements.
						if(fieldSwitch.TDName == "N")
						{
							sb.Append(value);
						}
						else if(fieldSwitch.TDName == "AD")
						{
							sb.Append(value);
						}
						else
						{
							// Everything else is wrapped with the switch's name in a double-quoted
							// Name attribute. The value is inserted as returned.
							sb.AppendFormat("<Field Name=\"{0}\">{1}</Field>", spName, value);
						}
					}
				}
			}
			
			sb.Append(s_closeMethod);
			
			Logger.ExitingMethod();
		}
		
		/// <summary>
		/// Writes a Method that carries only the ID, parent, predecessor and optional milestone.
		/// Unlike appendListItemXML it always uses ServerID for the ID, checks neither the command
		/// nor the parent and predecessor flags, and closes with s_closeMethod.
		/// </summary>
		protected void appendListItemBambooXML(StringBuilder sb, string id, string cmd, IWorkspace iw, Task tdTask)
		{
			Logger.EnteringMethod();
			
			appendListItemXML(sb, id, cmd);
			
			sb.AppendFormat("<Field Name='ID'>{0}</Field>", tdTask.ServerID);

			// Under the all-tasks filter, a task with no ServerParentID gets no parent element at
			// all here. appendListItemXMLSpecial writes an empty one in that case.
			if(iw.ServerTaskFilter == ProjectConfiguration.TaskFilters.AllTasks)
			{
				if(tdTask.ServerParentID != null && tdTask.ServerParentID.Length > 0)
				{
					Logger.Log("ServerParentID: " + tdTask.ServerParentID);
					sb.AppendFormat("<Field Name='{0}'>{1}</Field>", cBambooParentTaskName, tdTask.ServerParentID);
				}
				else
				{
					Logger.Log("Task " + tdTask.DisplayName + " was unable to find ServerParentID");
				}
			}
			else
			{
				sb.AppendFormat("<Field Name='{0}'></Field>", cBambooParentTaskName);
			}
			
			// The predecessor rules match appendListItemXMLSpecial: an empty value when there are
			// no predecessors or the first one has no ServerID, otherwise the first predecessor's
			// ServerID.
			if(iw.ServerTaskFilter == ProjectConfiguration.TaskFilters.AllTasks)
			{
				List<Task> tdPredecessors = tdTask.Predecessors;
				if(tdPredecessors.Count == 0)
				{
					Logger.Log("Task " + tdTask.DisplayName + " has no predecessors");
					sb.AppendFormat("<Field Name='{0}'></Field>", cBambooPredecessorTaskName);
				}
				else if(tdPredecessors[0].ServerID == null || tdPredecessors[0].ServerID.Length == 0)
				{
					Logger.Log("Predecessor Task " + tdPredecessors[0].DisplayName + " has no ServerID");
					sb.AppendFormat("<Field Name='{0}'></Field>", cBambooPredecessorTaskName);
				}
				else
				{
					sb.AppendFormat("<Field Name='{0}'>{1}</Field>", cBambooPredecessorTaskName, tdPredecessors[0].ServerID);
				}
			}
			else
			{
				sb.AppendFormat("<Field Name='{0}'></Field>", cBambooPredecessorTaskName);
			}
			
			// The milestone is written only when mBambooMilestone is set and an "M" switch exists
			// with ToService. Unlike the main writer, IsMissing is not checked here.
			if(mBambooMilestone)
			{
				FieldSwitch mFieldSwitch = findFieldSwitch("M");
				if(mFieldSwitch != null && mFieldSwitch.ToService)
				{
					string spName = cBambooMilestoneName;
					
					string value = fromMyFlag(tdTask.IsMilestone);
					// Always uses cBambooMilestoneName, never the switch's SPName.
					sb.AppendFormat("<Field Name='{0}'>{1}</Field>", spName, value);
				}
			}

			sb.Append(s_closeMethod);
			
			Logger.ExitingMethod();
		}
		
		/// <summary>
		/// Reports the field being updated through mActivityReporter and marks the partial task
		/// data as needing an update. ptd must be non-null, because it is written without a check.
		/// </summary>
		private void logSharePointUpdate(FieldSwitch fieldSwitch, PartialTaskData ptd)
		{
			mActivityReporter.Message = "    Updating SharePoint field " + fieldSwitch.DisplayName;
			// Setting Updatable is the side effect that matters to callers. The message only
			// reports progress.
			ptd.Updatable = true;
		}
		
	}
}
