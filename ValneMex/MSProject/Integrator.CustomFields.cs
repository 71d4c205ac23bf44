using System;
using System.Windows.Forms;

using SymeRix;
using DorveNex;
using MeldaNo;
using MelmeVex;
using ValsaFen;

namespace ValneMex.MSProject
{
    public partial class Integrator : IIntegrator
    {
        public void MSTaskToTDTask(  Microsoft.Office.Interop.MSProject.Task msTask
                                   , Task tdTask )
        {
            Logger.EnteringMethod();

            if (msTask == null || tdTask == null)
            {
                Logger.Log("msTask == null || tdTask == null");
                Logger.ExitingMethod();
                return;
            }

            string timeTableID = getTDTimeTableID(msTask);
            if (timeTableID != null)
            {
                Logger.Log("Setting TD Task TimeTable ID.");
                tdTask.TimeTableID = timeTableID;
            }

            bool isSummary = Convert.ToBoolean(msTask.Summary);
            bool isSubProjectParentTask = !(Utils.IsBlank(msTask.Subproject));
            Logger.Log("isSummary and isSubProjectParentTask set");

            tdTask.UIOrdinal = msTask.ID;
            tdTask.WBS       = msTask.WBS;
            tdTask.DisplayName = msTask.Name;
            Logger.Log("UIOrdinal, WBS and DisplayName set");

            try
            {
               tdTask.Notes  = msTask.Notes;
            }
            catch (Exception thrownException)
            {
                mActivityReporter.Message = "    Unable to set Notes because of Microsoft Project exception -- could be an embedded object";
                Logger.LogException(thrownException);
            }
            Logger.Log("Notes set");
            tdTask.DesktopID = msTask.Guid;
            Logger.Log("DesktopID set");

            if (!isSummary && !isSubProjectParentTask)
            {
                if (mUpdateDesktopStartAndFinish)
                {
                    try
                    {
                        DateTime taskStart  = (DateTime)msTask.Start;
                        DateTime taskFinish = (DateTime)msTask.Finish;

                        ISODateTime isoTaskStart  = new ISODateTime(taskStart);
                        ISODateTime isoTaskFinish = new ISODateTime(taskFinish);
                        isoTaskStart.ClearUTC();
                        isoTaskFinish.ClearUTC();

                        tdTask.SetStartAndFinishDates(isoTaskStart
                                                     ,isoTaskFinish);

                        int taskDuration_hrs      = (int)msTask.Duration;
                        
                        tdTask.Duration = new MelmeVex.Duration(60 * taskDuration_hrs);
                        
                        double taskWork_hrs = (double)msTask.Work;                              

                        tdTask.Work = new MelmeVex.Duration((int)(60 * taskWork_hrs));
                        Logger.Log("StartAndFinish set");
                    }
                    catch (Exception thrownException)
                    {
                        Logger.LogException(thrownException);
                    }
                }

                try
                {
                    tdTask.DurationPercentComplete = Convert.ToDouble(msTask.PercentComplete) / 100.0;
                    Logger.Log("Duration set");
                    tdTask.WorkPercentComplete = Convert.ToDouble(msTask.PercentWorkComplete) / 100.0;
                    Logger.Log("WorkPercentComplete set");
                    tdTask.Priority            = Convert.ToInt32(msTask.Priority);
                    Logger.Log("Priority set");
                    tdTask.IsMilestone         = (bool)msTask.Milestone;
                    Logger.Log("IsMilestone set");
                }
                catch (Exception thrownException)
                {
                    Logger.LogException(thrownException);
                }

                MSTaskEstimatesToTDTaskEstimates(  msTask
                                                 , tdTask );

                mActivityReporter.Message = "        Retrieving Actuals";
                MSTaskActualsToTDTaskActuals(  msTask
                                             , tdTask );
            }

            Logger.Log("Text1 - Text30");
            tdTask.Text1  = msTask.Text1;
            tdTask.Text2  = msTask.Text2;
            tdTask.Text3  = msTask.Text3;
            tdTask.Text4  = msTask.Text4;
            tdTask.Text5  = msTask.Text5;
            tdTask.Text6  = msTask.Text6;
            tdTask.Text7  = msTask.Text7;
            tdTask.Text8  = msTask.Text8;
            tdTask.Text9  = msTask.Text9;
            tdTask.Text10 = msTask.Text10;

            tdTask.Text11 = msTask.Text11;
            tdTask.Text12 = msTask.Text12;
            tdTask.Text13 = msTask.Text13;
            tdTask.Text14 = msTask.Text14;
            tdTask.Text15 = msTask.Text15;
            tdTask.Text16 = msTask.Text16;
            tdTask.Text17 = msTask.Text17;
            tdTask.Text18 = msTask.Text18;
            tdTask.Text19 = msTask.Text19;
            tdTask.Text20 = msTask.Text20;

            tdTask.Text21 = msTask.Text21;
            tdTask.Text22 = msTask.Text22;
            tdTask.Text23 = msTask.Text23;
            tdTask.Text24 = msTask.Text24;
            tdTask.Text25 = msTask.Text25;
            tdTask.Text26 = msTask.Text26;
            tdTask.Text27 = msTask.Text27;
            tdTask.Text28 = msTask.Text28;
            tdTask.Text29 = msTask.Text29;
            tdTask.Text30 = msTask.Text30;

            Logger.Log("Number1 - Number20");
            tdTask.Number1  = msTask.Number1;
            tdTask.Number2  = msTask.Number2;
            tdTask.Number3  = msTask.Number3;
            tdTask.Number4  = msTask.Number4;
            tdTask.Number5  = msTask.Number5;
            tdTask.Number6  = msTask.Number6;
            tdTask.Number7  = msTask.Number7;
            tdTask.Number8  = msTask.Number8;
            tdTask.Number9  = msTask.Number9;
            tdTask.Number10 = msTask.Number10;

            tdTask.Number11 = msTask.Number11;
            tdTask.Number12 = msTask.Number12;
            tdTask.Number13 = msTask.Number13;
            tdTask.Number14 = msTask.Number14;
            tdTask.Number15 = msTask.Number15;
            tdTask.Number16 = msTask.Number16;
            tdTask.Number17 = msTask.Number17;
            tdTask.Number18 = msTask.Number18;
            tdTask.Number19 = msTask.Number19;
            tdTask.Number20 = msTask.Number20;

            Logger.Log("Cost1 - Cost10");
            if (!mWorkspace.IncludeTaskCosts && !mWorkspace.IncludeResourceCosts)
            {
                tdTask.Cost  = Convert.ToDouble(msTask.Cost);
            }

            tdTask.Cost1 = Convert.ToDouble(msTask.Cost1);
            tdTask.Cost2 = Convert.ToDouble(msTask.Cost2);
            tdTask.Cost3 = Convert.ToDouble(msTask.Cost3);
            tdTask.Cost4 = Convert.ToDouble(msTask.Cost4);
            tdTask.Cost5 = Convert.ToDouble(msTask.Cost5);

            tdTask.Cost6  = Convert.ToDouble(msTask.Cost6);
            tdTask.Cost7  = Convert.ToDouble(msTask.Cost7);
            tdTask.Cost8  = Convert.ToDouble(msTask.Cost8);
            tdTask.Cost9  = Convert.ToDouble(msTask.Cost9);
            tdTask.Cost10 = Convert.ToDouble(msTask.Cost10);

            Logger.Log("Date1 - Date10");
            if (msTask.Date1 == null)
            {
                tdTask.Date1 = null;
            }
            else if (msTask.Date1 is String)
            {
                tdTask.Date1 = null;
            }
            else
            {
                ISODateTime d = new ISODateTime((DateTime)msTask.Date1);
                d.ClearUTC();
                tdTask.Date1 = d;
            }

            if (msTask.Date2 == null)
            {
                tdTask.Date2 = null;
            }
            else if (msTask.Date2 is String)
            {
                tdTask.Date2 = null;
            }
            else
            {
                ISODateTime d = new ISODateTime((DateTime)msTask.Date2);
                d.ClearUTC();
                tdTask.Date2 = d;
            }

            if (msTask.Date3 == null)
            {
                tdTask.Date3 = null;
            }
            else if (msTask.Date3 is String)
            {
                tdTask.Date3 = null;
            }
            else
            {
                ISODateTime d = new ISODateTime((DateTime)msTask.Date3);
                d.ClearUTC();
                tdTask.Date3 = d;
            }

            if (msTask.Date4 == null)
            {
                tdTask.Date4 = null;
            }
            else if (msTask.Date4 is String)
            {
                tdTask.Date4 = null;
            }
            else
            {
                ISODateTime d = new ISODateTime((DateTime)msTask.Date4);
                d.ClearUTC();
                tdTask.Date4 = d;
            }

            if (msTask.Date5 == null)
            {
                tdTask.Date5 = null;
            }
            else if (msTask.Date5 is String)
            {
                tdTask.Date5 = null;
            }
            else
            {
                ISODateTime d = new ISODateTime((DateTime)msTask.Date5);
                d.ClearUTC();
                tdTask.Date5 = d;
            }

            if (msTask.Date6 == null)
            {
                tdTask.Date6 = null;
            }
            else if (msTask.Date6 is String)
            {
                tdTask.Date6 = null;
            }
            else
            {
                ISODateTime d = new ISODateTime((DateTime)msTask.Date6);
                d.ClearUTC();
                tdTask.Date6 = d;
            }

            if (msTask.Date7 == null)
            {
                tdTask.Date7 = null;
            }
            else if (msTask.Date7 is String)
            {
                tdTask.Date7 = null;
            }
            else
            {
                ISODateTime d = new ISODateTime((DateTime)msTask.Date7);
                d.ClearUTC();
                tdTask.Date7 = d;
            }

            if (msTask.Date8 == null)
            {
                tdTask.Date8 = null;
            }
            else if (msTask.Date8 is String)
            {
                tdTask.Date8 = null;
            }
            else
            {
                ISODateTime d = new ISODateTime((DateTime)msTask.Date8);
                d.ClearUTC();
                tdTask.Date8 = d;
            }

            if (msTask.Date9 == null)
            {
                tdTask.Date9 = null;
            }
            else if (msTask.Date9 is String)
            {
                tdTask.Date9 = null;
            }
            else
            {
                ISODateTime d = new ISODateTime((DateTime)msTask.Date9);
                d.ClearUTC();
                tdTask.Date9 = d;
            }

            if (msTask.Date10 == null)
            {
                tdTask.Date10 = null;
            }
            else if (msTask.Date10 is String)
            {
                tdTask.Date10 = null;
            }
            else
            {
                ISODateTime d = new ISODateTime((DateTime)msTask.Date10);
                d.ClearUTC();
                tdTask.Date10 = d;
            }

            Logger.Log("Flag1 - Flag20");
            tdTask.Flag1 = Convert.ToBoolean(msTask.Flag1);
            tdTask.Flag2 = Convert.ToBoolean(msTask.Flag2);
            tdTask.Flag3 = Convert.ToBoolean(msTask.Flag3);
            tdTask.Flag4 = Convert.ToBoolean(msTask.Flag4);
            tdTask.Flag5 = Convert.ToBoolean(msTask.Flag5);

            tdTask.Flag6  = Convert.ToBoolean(msTask.Flag6);
            tdTask.Flag7  = Convert.ToBoolean(msTask.Flag7);
            tdTask.Flag8  = Convert.ToBoolean(msTask.Flag8);
            tdTask.Flag9  = Convert.ToBoolean(msTask.Flag9);
            tdTask.Flag10 = Convert.ToBoolean(msTask.Flag10);

            tdTask.Flag11 = Convert.ToBoolean(msTask.Flag11);
            tdTask.Flag12 = Convert.ToBoolean(msTask.Flag12);
            tdTask.Flag13 = Convert.ToBoolean(msTask.Flag13);
            tdTask.Flag14 = Convert.ToBoolean(msTask.Flag14);
            tdTask.Flag15 = Convert.ToBoolean(msTask.Flag15);

            tdTask.Flag16 = Convert.ToBoolean(msTask.Flag16);
            tdTask.Flag17 = Convert.ToBoolean(msTask.Flag17);
            tdTask.Flag18 = Convert.ToBoolean(msTask.Flag18);
            tdTask.Flag19 = Convert.ToBoolean(msTask.Flag19);
            tdTask.Flag20 = Convert.ToBoolean(msTask.Flag20);
                                                     

            Logger.ExitingMethod();
        }

        private bool hasFormula( Microsoft.Office.Interop.MSProject.PjCustomField pjField ) 
        {
            string pjFormula = mApplication.CustomFieldGetFormula(pjField);
            
            if (pjFormula == null)
            {
                return false;
            }

            if (pjFormula.Length == 0)
            {
                return false;
            }

            return true;
        }

        private void TDTextToMSText ( Task tdTask
                                    , Microsoft.Office.Interop.MSProject.Task msTask )
        {
            Logger.EnteringMethod();

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText1))
                {
                    msTask.Text1  = tdTask.Text1;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText2))
                {
                    msTask.Text2  = tdTask.Text2;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText3))
                {
                    msTask.Text3  = tdTask.Text3;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText4))
                {
                    msTask.Text4  = tdTask.Text4;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText5))
                {
                    msTask.Text5  = tdTask.Text5;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText6))
                {
                    msTask.Text6  = tdTask.Text6;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText7))
                {
                    msTask.Text7  = tdTask.Text7;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText8))
                {
                    msTask.Text8  = tdTask.Text8;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText9))
                {
                    msTask.Text9  = tdTask.Text9;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText10))
                {
                    msTask.Text10  = tdTask.Text10;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText11))
                {
                    msTask.Text11 = tdTask.Text11;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText12))
                {
                    msTask.Text12 = tdTask.Text12;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText13))
                {
                    msTask.Text13 = tdTask.Text13;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText14))
                {
                    msTask.Text14 = tdTask.Text14;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText15))
                {
                    msTask.Text15 = tdTask.Text15;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText16))
                {
                    msTask.Text16 = tdTask.Text16;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText17))
                {
                    msTask.Text17 = tdTask.Text17;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText18))
                {
                    msTask.Text18 = tdTask.Text18;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText19))
                {
                    msTask.Text19 = tdTask.Text19;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText20))
                {
                    msTask.Text20 = tdTask.Text20;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText21))
                {
                    msTask.Text21 = tdTask.Text21;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText22))
                {
                    msTask.Text22 = tdTask.Text22;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText23))
                {
                    msTask.Text23 = tdTask.Text23;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText24))
                {
                    msTask.Text24 = tdTask.Text24;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText25))
                {
                    msTask.Text25 = tdTask.Text25;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText26))
                {
                    msTask.Text26 = tdTask.Text26;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText27))
                {
                    msTask.Text27 = tdTask.Text27;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText28))
                {
                    msTask.Text28 = tdTask.Text28;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText29))
                {
                    msTask.Text29 = tdTask.Text29;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskText30))
                {
                    msTask.Text30 = tdTask.Text30;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            Logger.ExitingMethod();
        }

        private void TDNumberToMSNumber ( Task tdTask
                                        , Microsoft.Office.Interop.MSProject.Task msTask )
        {
            Logger.EnteringMethod();

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber1))
                {
                    msTask.Number1  = tdTask.Number1;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber2))
                {
                    msTask.Number2  = tdTask.Number2;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber3))
                {
                    msTask.Number3  = tdTask.Number3;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber4))
                {
                    msTask.Number4  = tdTask.Number4;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber5))
                {
                    msTask.Number5  = tdTask.Number5;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber6))
                {
                    msTask.Number6  = tdTask.Number6;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber7))
                {
                    msTask.Number7  = tdTask.Number7;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber8))
                {
                    msTask.Number8  = tdTask.Number8;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber9))
                {
                    msTask.Number9  = tdTask.Number9;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber10))
                {
                    msTask.Number10  = tdTask.Number10;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber11))
                {
                    msTask.Number11 = tdTask.Number11;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber12))
                {
                    msTask.Number12 = tdTask.Number12;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber13))
                {
                    msTask.Number13 = tdTask.Number13;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber14))
                {
                    msTask.Number14 = tdTask.Number14;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber15))
                {
                    msTask.Number15 = tdTask.Number15;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber16))
                {
                    msTask.Number16 = tdTask.Number16;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber17))
                {
                    msTask.Number17 = tdTask.Number17;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber18))
                {
                    msTask.Number18 = tdTask.Number18;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber19))
                {
                    msTask.Number19 = tdTask.Number19;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskNumber20))
                {
                    msTask.Number20 = tdTask.Number20;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            
            Logger.ExitingMethod();
        }

        private void TDCostToMSCost ( Task tdTask
                                    , Microsoft.Office.Interop.MSProject.Task msTask )
        {
            Logger.EnteringMethod();

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskCost1))
                {            
                    msTask.Cost1 = tdTask.Cost1;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskCost2))
                {            
                    msTask.Cost2 = tdTask.Cost2;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskCost3))
                {            
                    msTask.Cost3 = tdTask.Cost3;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskCost4))
                {            
                    msTask.Cost4 = tdTask.Cost4;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskCost5))
                {            
                    msTask.Cost5 = tdTask.Cost5;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskCost6))
                {            
                    msTask.Cost6 = tdTask.Cost6;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskCost7))
                {            
                    msTask.Cost7 = tdTask.Cost7;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskCost8))
                {            
                    msTask.Cost8 = tdTask.Cost8;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskCost9))
                {            
                    msTask.Cost9 = tdTask.Cost9;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                if (!hasFormula(Microsoft.Office.Interop.MSProject.PjCustomField.pjCustomTaskCost10))
                {            
                    msTask.Cost10 = tdTask.Cost10;
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            Logger.ExitingMethod();
        }
    }
}
