/*
 * Copies task and resource data between the model project objects (tdTask, tdResource) and
 * Microsoft Project COM objects, mostly one field at a time. TDTaskToMSTask is the task entry
 * point: it sets name, notes and calendar and, for ordinary tasks, schedule, work, percent
 * complete and cost, then calls the text, number, cost, date and flag copy helpers. Resources move
 * in both directions through MSResourceToTDResource and TDResourceToMSResource, which use
 * parseStandardRate and safeMSResourceName to convert formats. exportIGTimeTables builds Project
 * base calendars from the model's timetables in two passes, and newMSTaskPrep pairs a new Project
 * task with its model task by Guid. Most writes sit in their own try block, so a failing field is
 * logged and the rest still sync.
 */
using System;
using System.Globalization;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OL = Microsoft.Office.Interop.Outlook;
using MSP = Microsoft.Office.Interop.MSProject;
using TDINETWSM = DorveNex;
using TDINETIM = IxlaRen;
using MelmeVex;
using TDINETMM = TDINETMemberModel;
using TDINETPM = SymeRix;
using TDINETHM = ValtaTix;
using MeldaNo;
using ValsaFen;

namespace ValneMex.MSProject
{
	public partial class Integrator : IIntegrator
	{
		/// <summary>
		/// Copies the ten custom date fields onto the Project task. A field for which hasFormula
		/// reports true is left untouched. A null model date is written as an empty string, which
		/// clears the Project date. Each field has its own try block, so a failure on Date3, for
		/// example, is logged and Date4 through Date10 are still copied.
		/// </summary>
		private void TDDateToMSDate(TDINETPM.Task tdTask, MSP.Task msTask)
		{
			Logger.EnteringMethod();
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskDate1) == false)
				{
					if (tdTask.Date1 == null)
					{
						msTask.Date1 = (object)"";
					}
					else
					{
						msTask.Date1 = (object)tdTask.Date1.ToDateTime();
					}
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskDate2) == false)
				{
					if (tdTask.Date2 == null)
					{
						msTask.Date2 = (object)"";
					}
					else
					{
						msTask.Date2 = (object)tdTask.Date2.ToDateTime();
					}
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskDate3) == false)
				{
					if (tdTask.Date3 == null)
					{
						msTask.Date3 = (object)"";
					}
					else
					{
						msTask.Date3 = (object)tdTask.Date3.ToDateTime();
					}
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskDate4) == false)
				{
					if (tdTask.Date4 == null)
					{
						msTask.Date4 = (object)"";
					}
					else
					{
						msTask.Date4 = (object)tdTask.Date4.ToDateTime();
					}
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskDate5) == false)
				{
					if (tdTask.Date5 == null)
					{
						msTask.Date5 = (object)"";
					}
					else
					{
						msTask.Date5 = (object)tdTask.Date5.ToDateTime();
					}
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskDate6) == false)
				{
					if (tdTask.Date6 == null)
					{
						msTask.Date6 = (object)"";
					}
					else
					{
						msTask.Date6 = (object)tdTask.Date6.ToDateTime();
					}
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskDate7) == false)
				{
					if (tdTask.Date7 == null)
					{
						msTask.Date7 = (object)"";
					}
					else
					{
						msTask.Date7 = (object)tdTask.Date7.ToDateTime();
					}
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskDate8) == false)
				{
					if (tdTask.Date8 == null)
					{
						msTask.Date8 = (object)"";
					}
					else
					{
						msTask.Date8 = (object)tdTask.Date8.ToDateTime();
					}
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskDate9) == false)
				{
					if (tdTask.Date9 == null)
					{
						msTask.Date9 = (object)"";
					}
					else
					{
						msTask.Date9 = (object)tdTask.Date9.ToDateTime();
					}
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskDate10) == false)
				{
					if (tdTask.Date10 == null)
					{
						msTask.Date10 = (object)"";
					}
					else
					{
						msTask.Date10 = (object)tdTask.Date10.ToDateTime();
					}
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			Logger.ExitingMethod();
		}

		/// <summary>
		/// Copies the twenty custom flag fields the same way as the date copy. Flags for which
		/// hasFormula is true are left alone, and every other flag is overwritten with the model
		/// value. Each assignment is isolated in its own try block, so one rejected write does not
		/// stop the rest.
		/// </summary>
		private void TDFlagsToMSFlags(TDINETPM.Task tdTask, MSP.Task msTask)
		{
			Logger.EnteringMethod();
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag1) == false)
				{
					msTask.Flag1 = (object)tdTask.Flag1;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag2) == false)
				{
					msTask.Flag2 = (object)tdTask.Flag2;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag3) == false)
				{
					msTask.Flag3 = (object)tdTask.Flag3;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag4) == false)
				{
					msTask.Flag4 = (object)tdTask.Flag4;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag5) == false)
				{
					msTask.Flag5 = (object)tdTask.Flag5;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag6) == false)
				{
					msTask.Flag6 = (object)tdTask.Flag6;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag7) == false)
				{
					msTask.Flag7 = (object)tdTask.Flag7;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag8) == false)
				{
					msTask.Flag8 = (object)tdTask.Flag8;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag9) == false)
				{
					msTask.Flag9 = (object)tdTask.Flag9;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag10) == false)
				{
					msTask.Flag10 = (object)tdTask.Flag10;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag11) == false)
				{
					msTask.Flag11 = (object)tdTask.Flag11;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag12) == false)
				{
					msTask.Flag12 = (object)tdTask.Flag12;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag13) == false)
				{
					msTask.Flag13 = (object)tdTask.Flag13;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag14) == false)
				{
					msTask.Flag14 = (object)tdTask.Flag14;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag15) == false)
				{
					msTask.Flag15 = (object)tdTask.Flag15;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag16) == false)
				{
					msTask.Flag16 = (object)tdTask.Flag16;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag17) == false)
				{
					msTask.Flag17 = (object)tdTask.Flag17;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag18) == false)
				{
					msTask.Flag18 = (object)tdTask.Flag18;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag19) == false)
				{
					msTask.Flag19 = (object)tdTask.Flag19;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			try
			{
				if (hasFormula(MSP.PjCustomField.pjTaskFlag20) == false)
				{
					msTask.Flag20 = (object)tdTask.Flag20;
				}
			}
			catch (Exception aException) { Logger.LogException(aException); }
			Logger.ExitingMethod();
		}

		/// <summary>
		/// Maps a baseline name string to the Baselines enum by comparing it against each member's
		/// ToString text, from Baseline through Baseline10. A string that matches none of them,
		/// null included, falls through to Baselines.Baseline. For example, "Baseline3" gives
		/// Baselines.Baseline3, while "Baseline11" gives Baselines.Baseline.
		/// </summary>
		private Baselines getMSBaseline(string currentMSBaseline)
		{
			if (currentMSBaseline == Baselines.Baseline.ToString())
			{
				return Baselines.Baseline;
			}
			else
			{
				if (currentMSBaseline == Baselines.Baseline1.ToString())
				{
					return Baselines.Baseline1;
				}
				else
				{
					if (currentMSBaseline == Baselines.Baseline2.ToString())
					{
						return Baselines.Baseline2;
					}
					else
					{
						if (currentMSBaseline == Baselines.Baseline3.ToString())
						{
							return Baselines.Baseline3;
						}
						else
						{
							if (currentMSBaseline == Baselines.Baseline4.ToString())
							{
								return Baselines.Baseline4;
							}
							else
							{
								if (currentMSBaseline == Baselines.Baseline5.ToString())
								{
									return Baselines.Baseline5;
								}
								else
								{
									if (currentMSBaseline == Baselines.Baseline6.ToString())
									{
										return Baselines.Baseline6;
									}
									else
									{
										if (currentMSBaseline == Baselines.Baseline7.ToString())
										{
											return Baselines.Baseline7;
										}
										else
										{
											if (currentMSBaseline == Baselines.Baseline8.ToString())
											{
												return Baselines.Baseline8;
											}
											else
											{
												if (currentMSBaseline == Baselines.Baseline9.ToString())
												{
													return Baselines.Baseline9;
												}
												else
												{
													if (currentMSBaseline == Baselines.Baseline10.ToString())
													{
														return Baselines.Baseline10;
													}
													else
													{
														// Fallback for unrecognised names. The comparison is
														// case-sensitive, so "baseline2" also lands here.
														return Baselines.Baseline;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Pushes one model task onto its Project counterpart, returning at once if either side is
		/// null. The hyperlink is reset before the unread-only check, so even tasks skipped as
		/// unchanged get their hyperlink refreshed. Summary and subproject tasks receive only name,
		/// notes, calendar and the custom fields. Scheduling, work, percent complete, priority,
		/// milestone and cost are written only for ordinary tasks.
		/// </summary>
		public void TDTaskToMSTask(TDINETPM.Task tdTask, MSP.Task msTask)
		{
			Logger.EnteringMethod();			
			if ((msTask == null) || (tdTask == null))
			{
				Logger.Log("msTask == null || tdTask == null");
				Logger.ExitingMethod();
				return;
			}
			// Only SharePoint 2007 and Basecamp workspaces link the Project task to a server URL.
			// Every other server type clears both hyperlink properties, removing any link set
			// earlier.
			if ((mWorkspace.ServerType == TDINETIM.ServerTypes.SharePoint2007) || (mWorkspace.ServerType == TDINETIM.ServerTypes.Basecamp))
			{
				msTask.Hyperlink = tdTask.ServerURL;
				msTask.HyperlinkAddress = tdTask.ServerURL;
			}
			else
			{
				msTask.Hyperlink = "";
				msTask.HyperlinkAddress = "";
			}
			// With mUpdateUnreadOnly set, tasks already marked read keep everything except the
			// hyperlink written above.
			if ((mUpdateUnreadOnly == true) && (tdTask.IsRead == true))
			{
				mActivityReporter.Message = "No Changes [" + msTask.ID + "] " + msTask.Name;
				Logger.ExitingMethod("Updating dirty tasks only");
				return;
			}
			mActivityReporter.Message = "Updating Task [" + msTask.ID + "] " + msTask.Name;
			// A task whose timetable differs from the project default is given the Project
			// calendar named after that timetable's DisplayName. This relies on a base calendar of
			// that name existing, as exportIGTimeTables creates.
			if (tdTask.TimeTableID != mWorkspace.Project.TimeTable.ID)
			{
				Logger.Log("exportIGTasks: Timetable IDs are different. Finding timetable");
				TDINETPM.TimeTable aTimeTable = mWorkspace.Project.FindTimeTable(tdTask.TimeTableID);
				Logger.Log("exportIGTasks: Changing msTask.Calendar to " + aTimeTable.DisplayName);
				msTask.Calendar = aTimeTable.DisplayName;
			}
			// Summary and Subproject come back as COM variants. Summary is converted to bool, and
			// a non-blank Subproject value marks an inserted subproject.
			bool summary = System.Convert.ToBoolean(msTask.Summary);
			bool subProject = !Utils.IsBlank(msTask.Subproject);
			// Tabs, newlines and carriage returns are removed before the name is written, so the
			// Project name stays on one line.
			string t = removeTabs(tdTask.DisplayName);
			t = removeNewLine(t);
			t = removeCarriageReturn(t);
			Logger.Log("Updating " + t + " [" + tdTask.DesktopID + "]");
			msTask.Name = t;
			// Notes get their own try block, so if Project refuses the write, only this field is
			// skipped and the rest of the task still updates.
			try
			{
				object notes = msTask.Notes;
				msTask.Notes = tdTask.Notes;
			}
			catch (Exception aException)
			{
				mActivityReporter.Message = "    Unable to set Microsoft Project Task Notes field -- could be an embedded object.";
				Logger.LogException(aException);
			}
			if (summary == false && subProject == false)
			{
				TDTaskStartFinishToMSTaskStartFinish(tdTask, msTask);									
				// Work synchronisation runs in both directions. When actual or remaining work
				// differs between the two sides, a model value flagged as empty is taken from
				// Project, and any other value is pushed from the model to Project.
				if (mWorkspace.UpdateMSPActuals == true)
				{
					object aMSTaskActualWork = msTask.ActualWork;
					object aMSTaskRemainingWork = msTask.RemainingWork;
					try
					{
						// If Project returns either work value as a string, no conversion is
						// attempted and both sides are left unchanged.
						if (aMSTaskActualWork is string || aMSTaskRemainingWork is string)
						{
						}
						else
						{
							double msTaskActualWork = Convert.ToDouble(aMSTaskActualWork);
							double msTaskRemainingWork = Convert.ToDouble(aMSTaskRemainingWork);

							// Project's values are compared directly against the model's minute
							// counts. A mismatch in either value triggers the exchange for both.
							if ((msTaskActualWork != tdTask.WorkActual.InMinutes) || (msTaskRemainingWork != tdTask.WorkRemaining.InMinutes))
							{
								if (tdTask.EmptyWorkActual == true)
								{
									// The Project value is multiplied by 60 and truncated to an
									// int before the Duration is built. A Project value of 90.5
									// gives Duration(5430).
									tdTask.WorkActual = new Duration((int)(msTaskActualWork * 60));
								}
								else
								{
									msTask.ActualWork = tdTask.WorkActual.InMinutes;
								}
								if (tdTask.EmptyWorkRemaining == true)
								{
									tdTask.WorkRemaining = new Duration((int)(msTaskRemainingWork * 60));
								}
								else
								{
									msTask.RemainingWork = tdTask.WorkRemaining.InMinutes;
								}
							}
						}
					}
					catch (Exception aException)
					{
						Logger.LogException(aException);
						mActivityReporter.Message = "   Unable to set Remaining Work";
						mActivityReporter.Message = "   attempted to set " + tdTask.WorkRemaining.ToString();
					}
					// reportActuals runs whenever UpdateMSPActuals is on, even when the work
					// values matched or the conversion above failed.
					reportActuals(mCachedFieldHashes, tdTask, msTask);
				}
				if (mWorkspace.UpdateMSPPercentComplete == true)
				{
					// The model stores percent complete as a fraction and Project stores it as a
					// percentage, so 0.25 becomes 25.
					msTask.PercentComplete = tdTask.DurationPercentComplete * 100;
				}
				else
				{
					mActivityReporter.Message = "    Update MS Project % Complete turned off. Using MS Project's % Complete value.";
					// In the reverse direction, Project's 40 becomes 0.4 in the model. The change
					// is committed with the task's existing ModifiedBy and ModifiedOn values.
					tdTask.DurationPercentComplete = System.Convert.ToDouble(msTask.PercentComplete) / 100;
					tdTask.Commit(tdTask.ModifiedBy, tdTask.ModifiedOn);
				}
				msTask.Priority = tdTask.Priority;
				msTask.Milestone = tdTask.IsMilestone;
				// When the matching workspace options are on, the model cost is reduced by the
				// resource cost and by the ten custom costs, and the remainder is written to
				// Project. With both options on, Cost 500, CostResource 300, Cost1 50 and the
				// other custom costs 0 leave 150.
				double taskCost = tdTask.Cost;
				if (mWorkspace.IncludeResourceCosts == true)
				{
					taskCost -= tdTask.CostResource;
				}
				if (mWorkspace.IncludeTaskCosts == true)
				{
					taskCost -= tdTask.Cost1;
					taskCost -= tdTask.Cost2;
					taskCost -= tdTask.Cost3;
					taskCost -= tdTask.Cost4;
					taskCost -= tdTask.Cost5;
					taskCost -= tdTask.Cost6;
					taskCost -= tdTask.Cost7;
					taskCost -= tdTask.Cost8;
					taskCost -= tdTask.Cost9;
					taskCost -= tdTask.Cost10;
				}
				msTask.Cost = taskCost;
			}
			// The custom field copies run for every task, summary and subproject tasks included.
			TDTextToMSText(tdTask, msTask);
			TDNumberToMSNumber(tdTask, msTask);
			TDCostToMSCost(tdTask, msTask);
			TDDateToMSDate(tdTask, msTask);
			TDFlagsToMSFlags(tdTask, msTask);
			// Estimates are reported against the baseline named in the workspace setting.
			// getMSBaseline resolves that name and falls back to the plain baseline for unknown
			// names.
			if (summary == false && subProject == false && mWorkspace.UpdateMSPEstimates == true)
			{
				reportEstimates(mCachedFieldHashes, tdTask, msTask, getMSBaseline(mWorkspace.CurrentMSPBaseline));
			}
		}

		/// <summary>
		/// Pulls a Project resource into the model resource. Each field group sits in its own try
		/// block, so a failure on one, such as an unparseable rate, is logged and the remaining
		/// fields are still copied.
		/// </summary>
		public void MSResourceToTDResource(MSP.Resource msResource, TDINETPM.Resource tdResource)
		{
			Logger.EnteringMethod();
			if ((msResource == null) || (tdResource == null))
			{
				Logger.ExitingMethod("msResource == null || tdResource == null");
				return;
			}
			try
			{
				tdResource.DisplayName = msResource.Name;
				tdResource.DisplayInitials = msResource.Initials;
				// If the channel holds a member with the same ID, that member gets the same name
				// and initials, keeping both records consistent.
				TDINETMM.Member member = mWorkspace.Channel.FindMember(tdResource.ID);
				if (member != null)
				{
					member.DisplayName = msResource.Name;
					member.DisplayInitials = msResource.Initials;
				}
			}
			catch (Exception aException)
			{
				Logger.LogError("DisplayName & DisplayInitials");
				Logger.LogException(aException);
			}
			try
			{
				// A null address becomes an empty string, and a non-empty one is stored
				// lower-cased.
				string email = msResource.EMailAddress;
				if (email == null)
				{
					email = "";
				}
				else if (email.Length > 0)
				{
					email = email.ToLower();
				}
				tdResource.Email = email;
			}
			catch (Exception)
			{
				Logger.LogError("emailAddress");
				// this is not a fatal error
			}
			try
			{
				// StandardRate is cast to string and parsed into a number of currency units per
				// hour. A rate in any other unit becomes 0.
				tdResource.HourlyRate = parseStandardRate((string)msResource.StandardRate);
			}
			catch (Exception aException)
			{
				Logger.LogError("HourlyRate");
				Logger.LogException(aException);
				// this is not a fatal error
			}
			try
			{
				// MaxUnits arrives as a COM variant and is unboxed directly to double.
				tdResource.LevelOfEffort = (double)msResource.MaxUnits;
			}
			catch (Exception aException)
			{
				Logger.LogError("LevelOfEffort");
				Logger.LogException(aException);
				// this is not a fatal error
			}
			try
			{
				// Storing Project's Guid as DesktopID pairs the resource with its Project
				// counterpart, as newMSTaskPrep does for tasks.
				tdResource.DesktopID = msResource.Guid;
			}
			catch (Exception aException)
			{
				Logger.LogError("Guid");
				Logger.LogException(aException);
				// this is not a fatal error
			}
			Logger.ExitingMethod();
		}

		/// <summary>
		/// Pushes a model resource onto its Project counterpart. Name, initials and email are
		/// written only when the model value is non-null and differs from Project's, and email only
		/// when ModifyResourceEmail is on. Resources with a server ID get a group chosen by server
		/// type, while local resources get the local group only if their group is empty.
		/// </summary>
		public void TDResourceToMSResource(TDINETPM.Resource tdResource, MSP.Resource msResource)
		{
			Logger.EnteringMethod();
			if ((tdResource == null) || (msResource == null))
			{
				Logger.ExitingMethod("tdResource == null || msResource == null");
				return;
			}
			try
			{
				// The comparison uses the name after safeMSResourceName has cut it at the first
				// comma, so a name that is unchanged once truncated causes no write.
				if ((tdResource.DisplayName != null) && (msResource.Name != safeMSResourceName(tdResource.DisplayName)))
				{
					msResource.Name = safeMSResourceName(tdResource.DisplayName);
				}
			}
			catch(Exception aException)
			{
				mActivityReporter.Message = "    Unable to set display name";
				Logger.LogException(aException);
			}
			try
			{
				if ((tdResource.DisplayInitials != null) && (msResource.Initials != tdResource.DisplayInitials))
				{
					msResource.Initials = tdResource.DisplayInitials;
				}
			}
			catch(Exception aException)
			{
				mActivityReporter.Message = "    Unable to set display initials";
				Logger.LogException(aException);
			}
			if (mWorkspace.ModifyResourceEmail == true)
			{
				try
				{
					if ((tdResource.Email != null) && (msResource.EMailAddress != tdResource.Email))
					{
						msResource.EMailAddress = tdResource.Email;
					}
				}
				catch(Exception aException)
				{
					mActivityReporter.Message = "    Unable to set email address";
					Logger.LogException(aException);
				}
			}
			try
			{
				// StandardRate is rewritten on every call through buildStandardRate, without the
				// change check used for the text fields.
				msResource.StandardRate = buildStandardRate(tdResource.HourlyRate);
			}
			catch(Exception aException)
			{
				mActivityReporter.Message = "    Unable to set StandardRate";
				Logger.LogException(aException);
			}
			// Resources that exist on a server are grouped by server type. Outlook resources and
			// any server type not listed here get no group change.
			if (tdResource.HasServerID == true)
			{
				if (mWorkspace.ServerType == TDINETIM.ServerTypes.SharePoint2007)
				{
					try
					{
						if (mWorkspace.ModifyResourceGroup == true)
						{
							msResource.Group = cSharePointGroup;
						}
						if (mWorkspace.ModifyResourceHyperlink == true)
						{
							msResource.Hyperlink = tdResource.ServerURL;
						}
					}
					catch(Exception aException)
					{
						mActivityReporter.Message = "    Unable to set Group and Hyperlink [SharePoint] [" + tdResource.ServerURL + "]";
						Logger.LogException(aException);
					}
				}
				else if (mWorkspace.ServerType == TDINETIM.ServerTypes.Basecamp)
				{
					try
					{
						if (mWorkspace.ModifyResourceGroup == true)
						{
							msResource.Group = cBasecampGroup;
						}
					}
					catch(Exception aException)
					{
						mActivityReporter.Message = "    Unable to set Group [Basecamp]";
						Logger.LogException(aException);
					}
				}
				else if ((mWorkspace.ServerType == TDINETIM.ServerTypes.IGTP) ||
					     (mWorkspace.ServerType == TDINETIM.ServerTypes.IntelliGantt))
				{
					try
					{
						if (mWorkspace.ModifyResourceGroup == true)
						{
							msResource.Group = cIntelliGanttGroup;
						}
					}
					catch(Exception aException)
					{
						mActivityReporter.Message = "    Unable to set Group [IntelliGantt]";
						Logger.LogException(aException);
					}
				}
				else if (mWorkspace.ServerType == TDINETIM.ServerTypes.Outlook)
				{
					// Do nothing.
				}
			}
			else
			{
				try
				{
					// An existing group on a local resource is kept. Only a null or blank group is
					// replaced with cLocalGroup.
					if (mWorkspace.ModifyResourceGroup == true)
					{
						string group = msResource.Group;
						if ((group == null) || (group.Length == 0))
						{
							msResource.Group = cLocalGroup;
						}
					}
				}
				catch(Exception aException)
				{
					mActivityReporter.Message = "    Unable to set Group [Local]";
					Logger.LogException(aException);
				}
			}
			Logger.ExitingMethod();
		}
		private void reorderTDTasks()
		{
		}
		/// <summary>
		/// Builds a lookup key for a link with the sink ID first. Sink "12" and source "7" give
		/// "12~7".
		/// </summary>
		private string pCreateLinkKey(string sinkID, string sourceID)
		{
			return sinkID + "~" + sourceID;
		}
		/// <summary>
		/// Reports whether a Project dependency and a model link disagree. Lag is checked first;
		/// the link type is checked only if the lags match, after mapping Project's type through
		/// msTaskLinkTypeToTDLinkSubType.
		/// </summary>
		private bool areLinksDifferent(MSP.TaskDependency aDependency, TDINETPM.Link aLink)
		{
			bool answer = false;
			// Lag is cast to int before it is multiplied by 60, so any fractional part is dropped.
			// A lag of 480.5 becomes 28800, which is then compared with the link's lag in seconds.
			Int32 lagInSeconds = (int)aDependency.Lag * 60;
			if (lagInSeconds != aLink.Lag.InSeconds)
			{
				answer = true;
			}
			else if (msTaskLinkTypeToTDLinkSubType(aDependency.Type) != aLink.SubType)
			{
				answer = true;
			}
			return answer;
		}
		/// <summary>
		/// Turns a Project rate string such as "$25.00/hr" into 25.0. Text without a slash, a unit
		/// other than exactly "hr", or a number that fails to parse all yield 0.
		/// </summary>
		private double parseStandardRate(string standardRate)
		{
			Logger.EnteringMethod();			
			Logger.Log("parseStandardRate: " + standardRate);
			string aTempRate = standardRate;
			int pos = aTempRate.IndexOf('/');
			if (pos == -1)
			{
				Logger.ExitingMethod("pos == -1");
				return 0.0;
			}
			string unit = aTempRate.Substring(pos+1);
			if (unit != "hr")
			{
				Logger.ExitingMethod("unit != hr");
				return 0.0;
			}
			// The project's own currency symbol is used, defaulting to "$" when Project returns
			// null. It is stripped from either end, so both prefix and suffix formats parse.
			string currencySymbol = mActiveProject.CurrencySymbol;
			if (currencySymbol == null)
			{
				currencySymbol = "$";
			}
			aTempRate = aTempRate.Substring(0, pos);
			
			//parse $ xx.yy /hr, assumes that it's a space after "$"
			if (aTempRate.StartsWith(currencySymbol) == true)
			{
				aTempRate = aTempRate.Substring(currencySymbol.Length);
			}
			if (aTempRate.EndsWith(currencySymbol) == true)
			{
				aTempRate = aTempRate.Substring(0, aTempRate.Length - currencySymbol.Length);
			}
			// Trim removes spacing between the symbol and the digits, so "$ 25.00" leaves "25.00".
			aTempRate = aTempRate.Trim();
			Logger.ExitingMethod(aTempRate);
			try
			{
				// Parsing follows the current culture, so "25,50" reads as 25.5 only under a
				// culture whose decimal separator is a comma.
				double answer = System.Convert.ToDouble(aTempRate, System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
				return answer;
			}
			catch(Exception aException)
			{
				Logger.LogException(aException);
			}
			return 0;
		}
		/// <summary>
		/// Cuts a display name at its first comma: "Lead, QA" becomes "Lead", and a name without a
		/// comma is returned unchanged.
		/// </summary>
		private string safeMSResourceName(string displayName)
		{
			int pos = displayName.IndexOf(",");
			if (pos == -1)
			{
				return displayName;
			}
			else
			{
				return displayName.Substring(0, pos);
			}
		}
		/// <summary>
		/// Finds the Project base calendar for a timetable by exact name. A calendar named
		/// "Standard" is also accepted for the project's own default timetable, so the default
		/// pairs with Project's Standard calendar whatever its display name. Returns null when
		/// nothing matches. The result is typed object and cast by the caller.
		/// </summary>
		private object getCalendarByTimeTable(TDINETPM.TimeTable timeTable)
		{
			IEnumerable ie = mActiveProject.BaseCalendars;
			foreach(MSP.Calendar aCalendar in ie)
			{
				string name = aCalendar.Name;
				if (name == timeTable.DisplayName)
				{
					return aCalendar;
				}
				// Microsoft Project will end up with a "Calendar4" or something like that so need to manually reset it.
				if (name == "Standard")
				{
					if (timeTable.ID == mWorkspace.Project.TimeTable.ID)
					{
						return aCalendar;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Builds Project base calendars from the model's timetables in two passes. The first pass
		/// copies the Standard calendar for every timetable other than the project default and any
		/// timetable named "Standard". The second pass locates each timetable's calendar and
		/// applies working weekdays and exception days. Either pass returns false on the first
		/// failure, and calendars created so far stay in place.
		/// </summary>
		private bool exportIGTimeTables()
		{
			Logger.EnteringMethod();
			Logger.Log("exportCalendarsToMSProject: First iteration through TD Project timetables");

			foreach(TDINETPM.TimeTable tdCalendar in mWorkspace.Project.TimeTables)
			{
				// The default timetable and one named "Standard" are skipped here because
				// getCalendarByTimeTable resolves them to the existing Standard calendar.
				if ((tdCalendar.ID != mWorkspace.Project.TimeTable.ID) &&
					(tdCalendar.DisplayName != "Standard"))
				{
					bool ok = mApplication.BaseCalendarCreate(tdCalendar.DisplayName, "Standard");
					if (ok == false)
					{
						Logger.Log("exportIGTimeTables: Unable to create Base Calendar.  Returning false.");
						Logger.ExitingMethod();
						return false;
					}
				}
			}

			Logger.Log("exportIGTimeTables: Second iteration through TD Project timetables");

			foreach(TDINETPM.TimeTable tdCalendar in mWorkspace.Project.TimeTables)
			{
				// Every timetable, the default included, must resolve to a calendar. A missing one
				// stops the export with false.
				MSP.Calendar msCal = (MSP.Calendar)getCalendarByTimeTable(tdCalendar);
				if (msCal == null)
				{
					Logger.Log("exportIGTimeTables: getCalendarByTimeTable returned null.  returning false");
					return false;
				}
				try
				{
					IEnumerable ie2 = msCal.WeekDays;
					Logger.Log("exportIGTimeTables: iterating through weekdays");
					foreach(MSP.WeekDay msWeekDay in ie2)
					{
						try
						{
							short index = msWeekDay.Index;
							// Project numbers weekdays from 1, so the index is reduced by one
							// before the cast, and Project index 1 becomes WEEKDAY value 0.
							bool working = tdCalendar.GetIsWorkingDay((MelmeVex.ISODateTime.WEEKDAY)(index - 1));
							msWeekDay.Working = working;
						}
						finally
						{
							// Each COM wrapper obtained in the loop is released in a finally
							// block, so it is freed even when the working flag cannot be set.
							ComObject.Release(msWeekDay);
						}
					}
					foreach(ISODateTime dt in tdCalendar.ExceptionDateTimes)
					{
						// The exception period runs from the given date-time to 23:59:59 later,
						// which covers one full day when dt falls at midnight.
						ISODateTime adjustedDateTime = new ISODateTime(dt);
						adjustedDateTime.AddHours(23);
						adjustedDateTime.AddMinutes(59);
						adjustedDateTime.AddSeconds(59);
						
						// Create and block of time to add to the calendar representing a non working day
						MSP.Period aPeriod = msCal.Period(dt.ToDateTime(), adjustedDateTime.ToDateTime());
						try
						{
							bool temp = aPeriod.Working;
							// The period's working state is inverted rather than forced. A working
							// day becomes non-working, and a day that is already non-working
							// becomes working again.
							aPeriod.Working = (temp == true) ? false : true;
						}
						finally
						{
							if (aPeriod != null)
							{
								ComObject.Release(aPeriod);
							}
						}
					}
				}
				finally
				{
					if (msCal != null)
					{
						ComObject.Release(msCal);
					}
				}
			}
			Logger.ExitingMethod();
			return true;
		}

		/// <summary>
		/// Links a newly created Project task to its model task and prepares its scheduling. A
		/// transaction is opened only when none is active, so a call made inside an existing
		/// transaction joins it and leaves the commit to the caller.
		/// </summary>
		private void newMSTaskPrep(MSP.Task msTask, TDINETPM.Task tdTask)
		{
			Logger.EnteringMethod();
			
			bool transaction = false;
			if (mWorkspace.Project.HasTransaction == false)
			{
				transaction = true;
				mWorkspace.Project.OpenTransaction("newMSTaskPrep");
			}

			// Associate the two tasks.
			tdTask.DesktopID = msTask.Guid;

			if (transaction == true)
			{
				mWorkspace.Project.CommitTransaction();
			}

			// Set it to manual scheduling form msTask
			if (tdTask.IsSummary == false)
			{				
				// Summary tasks keep Project's own settings. Only non-summary tasks have estimated
				// duration and effort-driven scheduling switched off.
				msTask.Estimated = false;
				msTask.EffortDriven = false;
			}
			Logger.ExitingMethod();
		}
	}
}
