using System;
using System.Windows.Forms;

using GaldaBex;
using MinoNor;
using MeldaNo;


namespace VeldeTra
{
  /// <summary>
  /// The grid and Gantt chart above, the association tabs of the current task below. The main
  /// window sends its task commands here, and they go on to the GridGantt.
  /// </summary>
  public partial class GridGanttTabs : UserControl
  {
    #region Members

    public enum Tools
    {
      GridGantt,
      Association,
    }

    /// <summary>
    /// Both halves share the one context, so a task selected in the grid is the task whose
    /// associations the tabs show.
    /// </summary>
    public WorkingContext WorkingContext
    {
      set
      {
        gridGantt1.WorkingContext = value;
        associationTabs1.WorkingContext = value;
      }
    }

    public Tools ActiveTool
    {
      set
      {
        switch (value)
        {
          case Tools.GridGantt:
            gridGantt1.Focus();
            break;

          case Tools.Association:
            associationTabs1.Focus();
            break;
        }
      }
    }

    public GridGantt GridGantt
    {
      get
      {
        return gridGantt1;
      }
    }

    public TDINETAssociationTabs.AssociationTabs Associations
    {
      get
      {
        return associationTabs1;
      }
    }

    public bool ViewSchedule
    {
      set
      {
        gridGantt1.ViewSchedule = value;
      }
    }

    public bool ViewEstimates
    {
      set
      {
        gridGantt1.ViewEstimates = value;
      }
    }

    public bool ViewActuals
    {
      set
      {
        gridGantt1.ViewActuals = value;
      }
    }

    #endregion

    #region Constructor, and other public methods

    public GridGanttTabs()
    {
      InitializeComponent();
    }

    public void InitializeLicensing()
    {
      Logger.EnteringMethod();

      gridGantt1.InitializeLicensing();
      associationTabs1.InitializeLicensing();

      Logger.ExitingMethod();
    }

    public void LoadWindowSettings()
    {
      Logger.EnteringMethod();

      try
      {
        // -1 means no stored distance, and the designer value is kept.
        if (UIConfiguration.GridGanttTabWindowSplitterDistance != -1)
        {
          splitContainer1.SplitterDistance = UIConfiguration.GridGanttTabWindowSplitterDistance;
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex);
      }

      gridGantt1.LoadWindowSettings();
      associationTabs1.LoadWindowSettings();

      Logger.ExitingMethod();
    }

    public void SaveWindowSettings(FormWindowState formWindowState)
    {
      Logger.EnteringMethod();

      try
      {
        // As in GridGantt, the distance is stored only in the Normal window state.
        if (formWindowState == FormWindowState.Normal)
        {
          UIConfiguration.GridGanttTabWindowSplitterDistance = splitContainer1.SplitterDistance;
        }
        else
        {
          UIConfiguration.GridGanttTabWindowSplitterDistance = -1;
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex);
      }

      gridGantt1.SaveWindowSettings(formWindowState);
      associationTabs1.SaveWindowSettings(formWindowState);

      Logger.ExitingMethod();
    }

    public void ApplyCurrentFilters()
    {
      gridGantt1.ApplyCurrentFilters();
    }

    public void EditConfiguration()
    {
      gridGantt1.EditConfiguration();
    }

    public void Print()
    {
      gridGantt1.Print();
    }

    public void Undo()
    {
      gridGantt1.Undo();
    }

    public void Cut()
    {
      gridGantt1.Cut();
    }

    public void Copy()
    {
      gridGantt1.Copy();
    }

    public void Paste()
    {
      gridGantt1.Paste();
    }

    public void Delete()
    {
      gridGantt1.Delete();
    }

    public void CollapseAll()
    {
      gridGantt1.CollapseAll();
    }

    public void ExpandAll()
    {
      gridGantt1.ExpandAll();
    }

    public void AddTask()
    {
      gridGantt1.AddTask();
    }

    public void EditTask()
    {
      gridGantt1.EditTask();
    }

    /// <summary>
    /// Removing a task is the grid's delete.
    /// </summary>
    public void RemoveTask()
    {
      gridGantt1.Delete();
    }

    public void IndentTask()
    {
      gridGantt1.IndentTask();
    }

    public void OutdentTask()
    {
      gridGantt1.OutdentTask();
    }

    public void NextUnreadTask()
    {
      gridGantt1.NextUnreadTask();
    }

    public void PrevUnreadTask()
    {
      gridGantt1.PrevUnreadTask();
    }

    public void MarkTaskRead()
    {
      gridGantt1.MarkTaskRead();
    }

    public void MarkTaskUnread()
    {
      gridGantt1.MarkTaskUnread();
    }

    public void MarkTaskComplete()
    {
      gridGantt1.MarkTaskComplete();
    }

    #endregion
  }
}
