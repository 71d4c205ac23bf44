/*
 * Copies task values read from Microsoft Project interop objects onto target task objects, as part
 * of the Integrator class. MSTaskFieldToTDTask pushes a single changed field: it picks the target
 * property by field identifier and converts the value according to the field's kind. Whole-task
 * transfers use two methods. MSTaskEstimatesToTDTaskEstimates uses the workspace's current
 * baseline name to pick one of eleven MS Project baseline sets, then passes those five values to
 * handleBaselineToEstimates. MSTaskActualsToTDTaskActuals copies actual cost, dates, duration and
 * work. The estimate and actual paths wrap each value in its own try block and log failures, so
 * one unreadable value does not stop the others, while the single-field path lets conversion
 * errors reach its caller.
 */
namespace ValneMex.MSProject
{
  using System;
  using MSP = Microsoft.Office.Interop.MSProject;
  using ValsaFen.Information;
  using GaldaBex;
  using MelmeVex;
  using ValtaTix;
  using SymeRix;
  using DorveNex;
  using MeldaNo;

  public partial class Integrator : IIntegrator
  {
    /// <summary>
    /// The switch has no default branch, so a field outside the name, Text1–30, Number1–20,
    /// Cost1–10, Date1–10 and Flag1–20 is ignored with no log entry. None of the conversions below
    /// are guarded, so a value that cannot be converted throws out of this method to whoever called
    /// it.
    /// </summary>
    public static void MSTaskFieldToTDTask
    (
      MSP.PjField msField,
      object newValue,
      Task tdTask
    )
    {
      Logger.EnteringMethod();

      // Each case writes exactly one property of the target task. Every enum value is matched on
      // its own, so the order of the cases has no effect.
      switch (msField)
      {
        case MSP.PjField.pjTaskName:
          // The as-cast yields null instead of throwing when the value is not a string. A number
          // or date arriving for a text field therefore clears the property rather than failing,
          // and the same holds for every Text case below.
          tdTask.DisplayName = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText1:
          tdTask.Text1 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText2:
          tdTask.Text2 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText3:
          tdTask.Text3 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText4:
          tdTask.Text4 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText5:
          tdTask.Text5 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText6:
          tdTask.Text6 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText7:
          tdTask.Text7 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText8:
          tdTask.Text8 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText9:
          tdTask.Text9 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText10:
          tdTask.Text10 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskNumber1:
          tdTask.Number1 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber2:
          tdTask.Number2 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber3:
          tdTask.Number3 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber4:
          tdTask.Number4 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber5:
          tdTask.Number5 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskFlag1:
          // Convert.ToBoolean maps null to false and any nonzero number to true. The strings True
          // and False parse without regard to case, while any other text throws.
          tdTask.Flag1 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag2:
          tdTask.Flag2 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag3:
          tdTask.Flag3 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag4:
          tdTask.Flag4 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag5:
          tdTask.Flag5 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag6:
          tdTask.Flag6 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag7:
          tdTask.Flag7 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag8:
          tdTask.Flag8 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag9:
          tdTask.Flag9 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag10:
          tdTask.Flag10 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskText11:
          tdTask.Text11 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText12:
          tdTask.Text12 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText13:
          tdTask.Text13 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText14:
          tdTask.Text14 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText15:
          tdTask.Text15 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText16:
          tdTask.Text16 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText17:
          tdTask.Text17 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText18:
          tdTask.Text18 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText19:
          tdTask.Text19 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText20:
          tdTask.Text20 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText21:
          tdTask.Text21 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText22:
          tdTask.Text22 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText23:
          tdTask.Text23 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText24:
          tdTask.Text24 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText25:
          tdTask.Text25 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText26:
          tdTask.Text26 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText27:
          tdTask.Text27 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText28:
          tdTask.Text28 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText29:
          tdTask.Text29 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskText30:
          tdTask.Text30 = newValue as System.String;
          break;

        case MSP.PjField.pjTaskNumber6:
          tdTask.Number6 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber7:
          tdTask.Number7 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber8:
          tdTask.Number8 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber9:
          tdTask.Number9 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber10:
          tdTask.Number10 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber11:
          tdTask.Number11 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber12:
          tdTask.Number12 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber13:
          tdTask.Number13 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber14:
          tdTask.Number14 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber15:
          tdTask.Number15 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber16:
          tdTask.Number16 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber17:
          tdTask.Number17 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber18:
          tdTask.Number18 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber19:
          tdTask.Number19 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskNumber20:
          tdTask.Number20 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskCost1:
          // Cost fields go through the same double conversion as the Number fields, so null
          // becomes 0 and non-numeric text throws.
          tdTask.Cost1 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskCost2:
          tdTask.Cost2 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskCost3:
          tdTask.Cost3 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskCost4:
          tdTask.Cost4 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskCost5:
          tdTask.Cost5 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskCost6:
          tdTask.Cost6 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskCost7:
          tdTask.Cost7 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskCost8:
          tdTask.Cost8 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskCost9:
          tdTask.Cost9 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskCost10:
          tdTask.Cost10 = System.Convert.ToDouble(newValue);
          break;

        case MSP.PjField.pjTaskDate1:
          // Convert.ToDateTime maps null to DateTime.MinValue, so a missing date is stored as that
          // minimum rather than skipped. ClearUTC is not called on this ISODateTime, unlike the
          // estimate and actual date paths.
          tdTask.Date1 = new ISODateTime(System.Convert.ToDateTime(newValue));
          break;

        case MSP.PjField.pjTaskDate2:
          tdTask.Date2 = new ISODateTime(System.Convert.ToDateTime(newValue));
          break;

        case MSP.PjField.pjTaskDate3:
          tdTask.Date3 = new ISODateTime(System.Convert.ToDateTime(newValue));
          break;

        case MSP.PjField.pjTaskDate4:
          tdTask.Date4 = new ISODateTime(System.Convert.ToDateTime(newValue));
          break;

        case MSP.PjField.pjTaskDate5:
          tdTask.Date5 = new ISODateTime(System.Convert.ToDateTime(newValue));
          break;

        case MSP.PjField.pjTaskDate6:
          tdTask.Date6 = new ISODateTime(System.Convert.ToDateTime(newValue));
          break;

        case MSP.PjField.pjTaskDate7:
          tdTask.Date7 = new ISODateTime(System.Convert.ToDateTime(newValue));
          break;

        case MSP.PjField.pjTaskDate8:
          tdTask.Date8 = new ISODateTime(System.Convert.ToDateTime(newValue));
          break;

        case MSP.PjField.pjTaskDate9:
          tdTask.Date9 = new ISODateTime(System.Convert.ToDateTime(newValue));
          break;

        case MSP.PjField.pjTaskDate10:
          tdTask.Date10 = new ISODateTime(System.Convert.ToDateTime(newValue));
          break;

        case MSP.PjField.pjTaskFlag11:
          tdTask.Flag11 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag12:
          tdTask.Flag12 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag13:
          tdTask.Flag13 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag14:
          tdTask.Flag14 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag15:
          tdTask.Flag15 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag16:
          tdTask.Flag16 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag17:
          tdTask.Flag17 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag18:
          tdTask.Flag18 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag19:
          tdTask.Flag19 = System.Convert.ToBoolean(newValue);
          break;

        case MSP.PjField.pjTaskFlag20:
          tdTask.Flag20 = System.Convert.ToBoolean(newValue);
          break;
      }
    }


    /// <summary>
    /// Sets the TD estimate values (cost, start, finish, duration and work)
    /// from the given MS Project baseline values
    /// </summary>
    private void handleBaselineToEstimates
    (
      SymeRix.Task tdTask, 
      System.Object costObj,
      System.Object dateStartObj,
      System.Object dateFinishObj,
      System.Object durationObj,
      System.Object workObj
    )
    {
      // Each of the five values is converted inside its own try block. An exception on one, such
      // as a non-numeric cost, is logged and the remaining estimates are still set.
      try
      {
        // Unlike the other four values, cost has no string check. A numeric string is parsed, any
        // other string throws and is logged, and CostEstimate keeps its previous value.
        tdTask.CostEstimate = System.Convert.ToDouble(costObj);
      }
      catch (System.Exception exc)
      {
        Logger.LogException(exc);
      }

      try
      {
        // A string in place of a date is skipped without any log entry, leaving DateStartEstimate
        // as it was.
        if (!(dateStartObj is System.String))
        {
          // Unboxing accepts only a boxed DateTime. Null or any other type throws, which the catch
          // below logs.
          System.DateTime dateTimeEst = (System.DateTime)dateStartObj;

          ISODateTime startEst = new ISODateTime(dateTimeEst);
           // ClearUTC is applied to the new ISODateTime before it is assigned. The finish estimate
           // and both actual dates use the same order.
           startEst.ClearUTC();
          tdTask.DateStartEstimate = startEst;
        }
      }
      catch (System.Exception exc)
      {
        // The error line names the argument that failed, because the logged exception alone does
        // not say which estimate value caused it.
        Logger.LogError("Unable to handle dateStartObj");
        Logger.LogException(exc);
      }

      try
      {
        // The finish date follows the same rule as the start date: strings are skipped silently,
        // and non-DateTime values are caught and logged.
        if (!(dateFinishObj is System.String))
        {
          System.DateTime dateTimeEst = (System.DateTime)dateFinishObj;

          ISODateTime finishEst = new ISODateTime(dateTimeEst);
          finishEst.ClearUTC();
          tdTask.DateFinishEstimate = finishEst;
        }
      }
      catch (System.Exception exc)
      {
        Logger.LogError("Unable to handle dateFinishObj");
        Logger.LogException(exc);
      }

      try
      {
        if (!(durationObj is System.String))
        {
          // The MS Project value is multiplied by 60 while still a double and rounded only
          // afterwards. Example: 480.0 becomes 28800, and 0.01 becomes 0.6, which rounds to 1.
          Double mspDurationInMinutes = System.Convert.ToDouble(durationObj);
          mspDurationInMinutes *= 60;
          // Convert.ToInt32 rounds to the nearest integer, with halves going to the even neighbour
          // (2.5 gives 2, 3.5 gives 4). It throws OverflowException past Int32.MaxValue, which
          // happens for inputs above about 35,791,394 before multiplying. That exception is caught
          // and DurationEstimate stays unchanged.
          Int32 tdDurationInMinutes = System.Convert.ToInt32(mspDurationInMinutes);
          // A zero input still produces and assigns a zero Duration; only string, unconvertible or
          // overflowing values leave the estimate untouched.
          tdTask.DurationEstimate = new Duration(tdDurationInMinutes);
        }
      }
      catch (System.Exception exc)
      {
        Logger.LogError("Unable to handle durationObj");
        Logger.LogException(exc);
      }

      try
      {
        if (!(workObj is System.String))
        {
          // Work uses the same multiply-then-round conversion as duration, so a fractional MS
          // Project value keeps its fraction through the multiplication before rounding.
          Double mspWorkInMinutes = System.Convert.ToDouble(workObj);
          mspWorkInMinutes *= 60;
          Int32 tdWorkInMinutes = System.Convert.ToInt32(mspWorkInMinutes);
          tdTask.WorkEstimate = new Duration(tdWorkInMinutes);
        }
      }
      catch (System.Exception exc)
      {
        Logger.LogError("Unable to handle workObj");
        Logger.LogException(exc);
      }
    }

    /// <summary>
    /// Gets the  MS Project Cost Estimates, and set the TD values, using the 
    /// Current TD Baseline value to determine which MS Project baseline to use
    /// EG 
    ///  If the TD Workspace Baseline is set to Baseline "Baseline5", then the 
    ///  EstimateCost = msTask.Baseline5Cost
    ///  EstimateStart = msTask.Baseline5Start
    ///  EstimateFinish = msTask.Baseline5Finish
    /// </summary>
    private void MSTaskEstimatesToTDTaskEstimates
    (
      MSP.Task msTask,
      SymeRix.Task tdTask
    )
    {
      Logger.EnteringMethod();

      // The current baseline name is compared with each Baselines member's ToString result using
      // case-sensitive string equality. The first match decides which set of interop baseline
      // properties is read.
      if (mWorkspace.CurrentMSPBaseline == Baselines.Baseline.ToString())
      {
        // The activity message is set before the interop properties are read and passed on.
        mActivityReporter.Message = "        Retrieving Estimates (Using Baseline)";
        Logger.Log("Using Baseline");

        // All five baseline properties are read in this method as call arguments, before
        // handleBaselineToEstimates runs. Its per-value try blocks therefore cannot catch an
        // exception thrown while reading one of them.
        handleBaselineToEstimates(tdTask, msTask.BaselineCost, msTask.BaselineStart, msTask.BaselineFinish, msTask.BaselineDuration, msTask.BaselineWork);
      }
      else if (mWorkspace.CurrentMSPBaseline == Baselines.Baseline1.ToString())
      {
        mActivityReporter.Message = "        Retrieving Estimates (Using Baseline1)";
        Logger.Log("Using Baseline1");

        handleBaselineToEstimates(tdTask, msTask.Baseline1Cost, msTask.Baseline1Start, msTask.Baseline1Finish, msTask.Baseline1Duration, msTask.Baseline1Work);
      }
      else if (mWorkspace.CurrentMSPBaseline == Baselines.Baseline2.ToString())
      {
        mActivityReporter.Message = "        Retrieving Estimates (Using Baseline2)";
        Logger.Log("Using Baseline2");

        handleBaselineToEstimates(tdTask, msTask.Baseline2Cost, msTask.Baseline2Start, msTask.Baseline2Finish, msTask.Baseline2Duration, msTask.Baseline2Work);
      }
      else if (mWorkspace.CurrentMSPBaseline == Baselines.Baseline3.ToString())
      {
        mActivityReporter.Message = "        Retrieving Estimates (Using Baseline3)";
        Logger.Log("Using Baseline3");

        handleBaselineToEstimates(tdTask, msTask.Baseline3Cost, msTask.Baseline3Start, msTask.Baseline3Finish, msTask.Baseline3Duration, msTask.Baseline3Work);
      }
      else if (mWorkspace.CurrentMSPBaseline == Baselines.Baseline4.ToString())
      {
        mActivityReporter.Message = "        Retrieving Estimates (Using Baseline4)";
        Logger.Log("Using Baseline4");

        handleBaselineToEstimates(tdTask, msTask.Baseline4Cost, msTask.Baseline4Start, msTask.Baseline4Finish, msTask.Baseline4Duration, msTask.Baseline4Work);
      }
      else if (mWorkspace.CurrentMSPBaseline == Baselines.Baseline5.ToString())
      {
        mActivityReporter.Message = "        Retrieving Estimates (Using Baseline5)";
        Logger.Log("Using Baseline5");

        handleBaselineToEstimates(tdTask, msTask.Baseline5Cost, msTask.Baseline5Start, msTask.Baseline5Finish, msTask.Baseline5Duration, msTask.Baseline5Work);
      }
      else if (mWorkspace.CurrentMSPBaseline == Baselines.Baseline6.ToString())
      {
        mActivityReporter.Message = "        Retrieving Estimates (Using Baseline6)";
        Logger.Log("Using Baseline6");

        handleBaselineToEstimates(tdTask, msTask.Baseline6Cost, msTask.Baseline6Start, msTask.Baseline6Finish, msTask.Baseline6Duration, msTask.Baseline6Work);
      }
      else if (mWorkspace.CurrentMSPBaseline == Baselines.Baseline7.ToString())
      {
        mActivityReporter.Message = "        Retrieving Estimates (Using Baseline7)";
        Logger.Log("Using Baseline7");

        handleBaselineToEstimates(tdTask, msTask.Baseline7Cost, msTask.Baseline7Start, msTask.Baseline7Finish, msTask.Baseline7Duration, msTask.Baseline7Work);
      }
      else if (mWorkspace.CurrentMSPBaseline == Baselines.Baseline8.ToString())
      {
        mActivityReporter.Message = "        Retrieving Estimates (Using Baseline8)";
        Logger.Log("Using Baseline8");

        handleBaselineToEstimates(tdTask, msTask.Baseline8Cost, msTask.Baseline8Start, msTask.Baseline8Finish, msTask.Baseline8Duration, msTask.Baseline8Work);
      }
      else if (mWorkspace.CurrentMSPBaseline == Baselines.Baseline9.ToString())
      {
        mActivityReporter.Message = "        Retrieving Estimates (Using Baseline9)";
        Logger.Log("Using Baseline9");

        handleBaselineToEstimates(tdTask, msTask.Baseline9Cost, msTask.Baseline9Start, msTask.Baseline9Finish, msTask.Baseline9Duration, msTask.Baseline9Work);
      }
      else if (mWorkspace.CurrentMSPBaseline == Baselines.Baseline10.ToString())
      {
        mActivityReporter.Message = "        Retrieving Estimates (Using Baseline10)";
        Logger.Log("Using Baseline10");

        handleBaselineToEstimates(tdTask, msTask.Baseline10Cost, msTask.Baseline10Start, msTask.Baseline10Finish, msTask.Baseline10Duration, msTask.Baseline10Work);
      }

      // If CurrentMSPBaseline matches none of the eleven names, including when it is null, no
      // estimate is changed. Only the entry and exit log lines are written in that case.
      Logger.ExitingMethod();

    }

    /// <summary>
    /// Set the Actuals values, based on the MS Project values
    /// </summary>
    private void MSTaskActualsToTDTaskActuals
    (
      MSP.Task msTask,
      SymeRix.Task tdTask
    )
    {
      Logger.EnteringMethod();

      try
      {
        tdTask.CostActual = System.Convert.ToDouble(msTask.ActualCost);
      }
      catch (System.Exception exc)
      {
        Logger.LogException(exc);
      }

      // For some reason upon reversionize or publish, this field may come in as a System.String instead of a DateTime
      try
      {
        // The string check uses this first read. The cast below reads msTask.ActualStart from the
        // interop object a second time.
        Object actualStartObj = msTask.ActualStart;

        if (!(actualStartObj is System.String))
        {
          // The unboxing cast accepts only a boxed DateTime. Null or another type throws and is
          // logged, and DateStartActual keeps its old value.
          System.DateTime dateTimeActualDateStart = (System.DateTime)msTask.ActualStart;
          ISODateTime edAtStartActual = new ISODateTime(dateTimeActualDateStart);
          edAtStartActual.ClearUTC();
          tdTask.DateStartActual = edAtStartActual;
        }
      }
      catch (System.Exception exc)
      {
        Logger.LogError("Unable to handle msTask.ActualStart");
        Logger.LogException(exc);
      }

      // For some reason upon reversionize or publish, this field may come in as a System.String instead of a DateTime
      try
      {
        Object actualFinishObj = msTask.ActualFinish;

        if (!(actualFinishObj is System.String))
        {
          // As with the start date, only a boxed DateTime gets past this cast; anything else is
          // logged and DateFinishActual is left as it was.
          System.DateTime dateTimeActualFinish = (System.DateTime)msTask.ActualFinish;
          ISODateTime edAtFinishActual = new ISODateTime(dateTimeActualFinish);
          edAtFinishActual.ClearUTC();
          tdTask.DateFinishActual = edAtFinishActual;
        }
      }
      catch (System.Exception exc)
      {
        Logger.LogError("Unable to handle msTask.ActualFinish");
        Logger.LogException(exc);
      }

      // For some reason upon reversionize or publish, this field may come in as a System.String instead of a double
      try
      {
        Object actualCostObj = msTask.ActualCost;

        if (!(actualCostObj is System.String))
        {
          double actualCost = (double)actualCostObj;
          tdTask.CostActual = actualCost;
        }
      }
      catch (System.Exception exc)
      {
        Logger.LogError("Unable to handle msTask.ActualCost");
        Logger.LogException(exc);
      }

      // For some reason upon reversionize or publish, this field may come in as a System.String instead of a int
      try
      {
        Object actualDurationObj = msTask.ActualDuration;
        if (!(actualDurationObj is System.String))
        {
          // Unboxing to int succeeds only for a boxed Int32. A boxed double or any other type
          // throws InvalidCastException, which is logged and leaves DurationActual unchanged.
          int actualDuration = (int)actualDurationObj;
          // The multiplication is integer arithmetic on the unboxed value, unlike the double
          // multiplication on the estimate path. Example: 480 gives a Duration of 28800.
          tdTask.DurationActual = new Duration(actualDuration * 60);
        }
      }
      catch (System.Exception exc)
      {
        Logger.LogError("Unable to handle msTask.ActualDuration");
        Logger.LogException(exc);
      }

      // For some reason upon reversionize or publish, this field may come in as a System.String instead of a double
      try
      {
        Object actualWorkObj = msTask.ActualWork;
        if (!(actualWorkObj is System.String))
        {
          double actualWork = (double)actualWorkObj;
          // Actual work is rounded to a whole number before the multiplication by 60, the reverse
          // of the estimate path. Example: 90.5 rounds to 90, because halves go to even, and gives
          // 5400, whereas the estimate conversion of 90.5 gives 5430.
          int actualWorkInMins = System.Convert.ToInt32(actualWork);
          tdTask.WorkActual = new Duration(actualWorkInMins * 60);
        }
      }
      catch (System.Exception exc)
      {
        Logger.LogError("Unable to handle msTask.ActualWork");
        Logger.LogException(exc);
      }

      // For some reason upon reversionize or publish, this field may come in as a System.String instead of a double
      try
      {
        Object remainingWorkObj = msTask.RemainingWork;
        if (!(remainingWorkObj is System.String))
        {
          // Remaining work uses the same round-then-multiply steps as actual work. Example: 120.4
          // becomes 120 and then 7200.
          double remainingWork = (double)remainingWorkObj;
          int remainingWorkInMins = System.Convert.ToInt32(remainingWork);
          tdTask.WorkRemaining = new Duration(remainingWorkInMins * 60);
        }
      }
      catch (System.Exception exc)
      {
        Logger.LogError("Unable to handle msTask.RemainingWork");
        Logger.LogException(exc);
      }

      // Each value above is tried on its own, so reaching this exit log does not mean every actual
      // was set. Failures show up only as logged errors.
      Logger.ExitingMethod();
    }
  }
}
