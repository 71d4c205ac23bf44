/*
 * Builds and drives C1FlexGrid views of project tasks, resources, team members and timesheets,
 * with every cell and column found by its name. The column initializers add columns from
 * configuration and type them through GetDataType. ProjectTaskToGridRow then fills a row's named
 * cells from a task and attaches a GridContext to the row. InitializeProjectConfiguration and
 * InitializeProjectCosting set captions and the priority data map, and the ChangeEditable methods
 * switch AllowEditing column by column. The CellEdit methods read one edited cell, cast it to the
 * type the column was given, and push it into the model through SymeRix.ProjectController, a
 * project transaction or TDINETMemberModel.MembersController. Columns must exist before any
 * caption, row or editability call names them, and no state is kept between calls apart from the
 * static configuration read from GaldaBex.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;
using MelmeVex;
using SymeRix;
using MeldaNo;
using DorveNex;
using TDINETMemberModel;
using C1.Win.C1Command;

namespace BelteVel
{
    /// <summary>
    /// Static helpers for the task grid. Every method here finds cells and columns by name, so the
    /// column names set in the column initializers are the keys used by the row fillers, the
    /// editability rules and the cell-edit writers.
    /// </summary>
    public class TaskGridHelper
    {
        #region Constants

        /// <summary>
        /// These names are keys into the command holder's Commands collection.
        /// InitializeTaskPopupMenu indexes the holder with them, so each must match a command that
        /// is already defined there.
        /// </summary>
        public const string cCommandBrowseTask = "commandBrowseTask";
        /// <summary>
        /// Mark complete is the second command that InitializeTaskPopupMenu gives a caption but no
        /// image; every command after it gets both.
        /// </summary>
        public const string cCommandMarkComplete = "commandMarkComplete";
        public const string cCommandCut = "commandCut";
        public const string cCommandCopy = "commandCopy";
        /// <summary>
        /// Cut, copy, paste and delete each get a caption from ProjectConfiguration and an image
        /// from CommonImages of the same name.
        /// </summary>
        public const string cCommandPaste = "commandPaste";
        public const string cCommandDelete = "commandDelete";
        public const string cCommandIndent = "commandIndent";
        public const string cCommandOutdent = "commandOutdent";
        /// <summary>
        /// The plain and linked insert commands are separate entries in the holder, each with its
        /// own caption and image, so both must be defined there.
        /// </summary>
        public const string cCommandInsertTaskAbove = "commandInsertTaskAbove";
        public const string cCommandInsertLinkedTaskAbove = "commandInsertLinkedTaskAbove";
        public const string cCommandInsertTaskSub = "commandInsertTaskSub";
        public const string cCommandInsertTaskBelow = "commandInsertTaskBelow";
        public const string cCommandInsertLinkedTaskBelow = "commandInsertLinkedTaskBelow";
        /// <summary>
        /// The milestone inserts mirror the task inserts one for one: above, linked above, sub,
        /// below and linked below.
        /// </summary>
        public const string cCommandInsertMilestoneAbove = "commandInsertMilestoneAbove";
        public const string cCommandInsertLinkedMilestoneAbove = "commandInsertLinkedMilestoneAbove";
        public const string cCommandInsertMilestoneSub = "commandInsertMilestoneSub";
        public const string cCommandInsertMilestoneBelow = "commandInsertMilestoneBelow";
        public const string cCommandInsertLinkedMilestoneBelow = "commandInsertLinkedMilestoneBelow";
        #endregion

        #region Public

        /// <summary>
        /// Picks the grid column data type from the field kind of the column's name. Checks run in
        /// order and the first match wins, so a name that counts as both a date and a cost is typed
        /// as DateTime. Unmatched names fall through to String.
        /// </summary>
        public static Type GetDataType(ColumnInfo ci)
        {
            // These locals exist only so GetType can be called on them: d gives Double and f gives
            // Boolean.
            Double d = 0;
            Boolean f = false;
            // Only the name matters for classification. The caption and both visibility flags are
            // placeholders.
            FieldSwitch fs = new FieldSwitch(ci.TDName, "", "", false, false);

            // Date is tested before cost, flag and number. DateTime.Now is evaluated only to
            // obtain typeof(DateTime), and the current time itself is discarded.
            if (FieldSwitch.IsDate(fs))
                return (DateTime.Now).GetType();

            // Cost columns are typed Double, which matches the (Double) unboxing casts on C, CE,
            // CA, CR and the numbered cost columns in CellEditToTask and CellEditToResource.
            if (FieldSwitch.IsCost(fs))
                return d.GetType();

            // Flag columns are typed Boolean, which matches the (Boolean) casts on F1..F20 in
            // CellEditToTask.
            if (FieldSwitch.IsFlag(fs))
                return f.GetType();

            // Numbers share Double with costs, so CellEditToTask can unbox N1..N20 and C.. cells
            // as Double.
            if (FieldSwitch.IsNumber(fs))
                return d.GetType();

            // The status column holds an image, so its type is taken from a status bitmap rather
            // than from the field switches.
            if (fs.TDName == "St")
                return CommonImages.StatusCompleted.GetType();

            // Any name that no switch matches and that is not St ends here. Because TDName is a
            // String, its GetType gives typeof(String), so these columns hold text, and the
            // CellEdit methods cast such cells with (String).
            return ci.TDName.GetType();
        }

        /// <summary>
        /// Appends one column per configured dashboard column, after any columns the grid already
        /// has. Column order follows the configuration list.
        /// </summary>
        public static void InitializeDashboardColumns(C1FlexGrid grid)
        {
            // One Column variable is reused across the loop, and each pass points it at the column
            // just added.
            Column col;
            // An empty configuration list adds no columns and leaves the grid unchanged.
            List<ColumnInfo> columns = ColumnInfo.ToList(GaldaBex.UIConfiguration.DashboardGridColumnInfo);
            foreach (ColumnInfo ci in columns)
            {
                // Cols.Add appends a new column after the last existing one and returns it, so the
                // configured order becomes the grid's left-to-right order.
                col = grid.Cols.Add();
                // The column name is the key later used by row[...] and grid.Cols[...]. Renaming
                // it here breaks every lookup by name in this class.
                col.Name = ci.TDName;
                col.Width = ci.Width;
                // The data type set here controls what kind of value an edited cell holds, and the
                // casts in the CellEdit methods assume exactly these types.
                col.DataType = GetDataType(ci);
                // A hidden column still exists, so the row filler, the caption setters and the
                // editability rules can still find it by name.
                col.Visible = ci.Visible;
            }
        }

        /// <summary>
        /// Same as InitializeDashboardColumns, but driven by the task grid configuration.
        /// </summary>
        public static void InitializeProjectColumns(C1FlexGrid grid)
        {
            Column col;
            // Identical to the dashboard loop but reads TaskGridColumnInfo. Every name that
            // ProjectTaskToGridRow writes, except WN, must appear in whichever list built the grid
            // it fills.
            List<ColumnInfo> columns = ColumnInfo.ToList(GaldaBex.UIConfiguration.TaskGridColumnInfo);
            foreach (ColumnInfo ci in columns)
            {
                col = grid.Cols.Add();
                col.Name = ci.TDName;
                col.Width = ci.Width;
                col.DataType = GetDataType(ci);
                col.Visible = ci.Visible;
            }
        }

        /// <summary>
        /// Fills the grid with one row per task. A task with a negative UIOrdinal is numbered while
        /// it is loaded.
        /// </summary>
        public static void LoadWorkspace(C1FlexGrid grid, IWorkspace iw)
        {
            // Entry and exit are logged as a pair. If a row fill throws, the exit call is not
            // reached.
            Logger.EnteringMethod();

            // The workspace-name column is optional. Its presence is checked once so each row
            // knows whether to write it.
            Boolean hasWorkspaceName = grid.Cols.Contains("WN");
            // Rows follow the order of Project.Tasks. The list is walked once as it stands, with
            // no sorting.
            List<Task> tasks = iw.Project.Tasks;
            // Only the header row is kept, and each task then gets its row from Rows.Add. Task rows
            // therefore begin right below the header.
            grid.Rows.Count = 1;
            // The counter starts at 0 and is pre-incremented, so the first unnumbered task gets 1.
            Int32 cnt = 0;
            foreach (Task t in tasks)
            {
                // A task with a UIOrdinal of zero or more keeps it as is, so an ordinal assigned
                // here can equal one another task already holds.
                if (t.UIOrdinal < 0)
                {
                    // Only unnumbered tasks advance the counter. For example, if tasks 2 and 5 are
                    // the only ones with a negative ordinal, they get 1 and 2, whatever ordinals
                    // the other tasks already hold.
                    t.UIOrdinal = ++cnt;
                }
                // Each row gets a new GridContext holding the workspace, its project and the task.
                // Rows.Add appends below the last row, so after the reset the n-th task lands at
                // row index n, for example the third task at row 3.
                ProjectTaskToGridRow(new GridContext(iw, iw.Project, t), grid.Rows.Add(), hasWorkspaceName);
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Writes every task field into the named cells of one row. Every column name written here
        /// must exist in the grid, except WN, which is written only when hasWorkspaceNameName is
        /// true.
        /// </summary>
        public static void ProjectTaskToGridRow(GridContext context, Row row, Boolean hasWorkspaceNameName)
        {
            Logger.EnteringMethod();
            // The row carries its workspace, project and task, so later handlers can get from a
            // row back to its task.
            row.UserData = context;

            // A read task shows no image; only unread tasks get the marker.
            row["U"] = (context.Task.IsRead) ? null : CommonImages.Unread;
            // The ID cell shows UIOrdinal, which LoadWorkspace may have assigned just before this
            // call.
            row["ID"] = context.Task.UIOrdinal;
            if (hasWorkspaceNameName)
            {
                // WN holds the workspace's display name, which lets a grid that mixes workspaces
                // tell rows apart. The caller decides whether the column exists.
                row["WN"] = context.Workspace.DisplayName;
            }
            // St receives a bitmap, and GetDataType gives the St column the matching bitmap type.
            row["St"] = GetStatusImage(context.Task);
            // A receives the association bitmap or null, so a task with no associations shows an
            // empty cell.
            row["A"] = GetAssociationImage(context.Task);
            row["DN"] = context.Task.DisplayName;
            // AD shows the joined initials from GetDisplayAssignments, for example "AB, CD", or an
            // empty string when nothing is assigned.
            row["AD"] = GetDisplayAssignments(context.Task);
            // The cell receives the band label text; for example, a priority of 650 writes the
            // PriorityImportant label. An edit through the PRI data map gives back an Int32 key,
            // which is what CellEditToTask expects.
            row["PRI"] = GetPriorityFromValue(context.Task.Priority);
            // Start and finish dates are written without any Has check, unlike the estimate and
            // actual dates below.
            row["DS"] = context.Task.DateStart.ToDateTime();
            row["DF"] = context.Task.DateFinish.ToDateTime();
            // Estimate and actual dates are written as null when absent, so a row that is filled
            // again does not keep an earlier date.
            if (context.Task.HasDateStartEstimate)
                row["DSE"] = context.Task.DateStartEstimate.ToDateTime();
            else
                row["DSE"] = null;
            if (context.Task.HasDateFinishEstimate)
                row["DFE"] = context.Task.DateFinishEstimate.ToDateTime();
            else
                row["DFE"] = null;
            if (context.Task.HasDateStartActual)
                row["DSA"] = context.Task.DateStartActual.ToDateTime();
            else
                row["DSA"] = null;
            if (context.Task.HasDateFinishActual)
                row["DFA"] = context.Task.DateFinishActual.ToDateTime();
            else
                row["DFA"] = null;
            // Date variances and the duration and work columns are written as display strings,
            // with the task's own time table passed to the formatter along with each value.
            row["DSV"] = UIUtilities.BuildDurationDisplayString(context.Task.TimeTable, context.Task.DateStartVariance);
            row["DFV"] = UIUtilities.BuildDurationDisplayString(context.Task.TimeTable, context.Task.DateFinishVariance);
            // The MyWork columns use the duration's own ToDisplayString, with no time table,
            // unlike the columns built through BuildDurationDisplayString.
            row["MyW"] = context.Task.MyWork.ToDisplayString();
            row["MyWE"] = context.Task.MyWorkEstimate.ToDisplayString();
            row["MyWA"] = context.Task.MyWorkActual.ToDisplayString();
            // Always written as false here, whatever time table the task uses.
            row["IW"] = false;
            // D, DE, DA and DV are text cells. CellEditToTask parses D, DE and DA back with
            // Duration.ParseDisplayString, and it has no branch for DV.
            row["D"] = UIUtilities.BuildDurationDisplayString(context.Task.TimeTable, context.Task.Duration);
            row["DE"] = UIUtilities.BuildDurationDisplayString(context.Task.TimeTable, context.Task.DurationEstimate);
            row["DA"] = UIUtilities.BuildDurationDisplayString(context.Task.TimeTable, context.Task.DurationActual);
            row["DV"] = UIUtilities.BuildDurationDisplayString(context.Task.TimeTable, context.Task.DurationVariance);
            // Rounds the fraction to two places, then scales it to a percentage. For example,
            // 0.4567 becomes 0.46 and then 46. CellEditToTask divides by 100 on the way back.
            row["PCD"] = Math.Round(context.Task.DurationPercentComplete, 2) * 100;
            row["W"] = UIUtilities.BuildDurationDisplayString(context.Task.TimeTable, context.Task.Work);
            row["WE"] = UIUtilities.BuildDurationDisplayString(context.Task.TimeTable, context.Task.WorkEstimate);
            row["WA"] = UIUtilities.BuildDurationDisplayString(context.Task.TimeTable, context.Task.WorkActual);
            row["WV"] = UIUtilities.BuildDurationDisplayString(context.Task.TimeTable, context.Task.WorkVariance);
            // PCW uses the same round-then-scale steps as PCD, for example 0.5 becomes 50.
            // CellEditToTask has no branch for PCW, so an edit to it returns false.
            row["PCW"] = Math.Round(context.Task.WorkPercentComplete, 2) * 100;
            // The notes text is written as it is. CellEditToTask writes N back with a (String)
            // cast.
            row["N"] = context.Task.Notes;
            // The four summary cost cells hold the raw cost values. CellEditToTask has branches
            // for C, CE and CA but none for CV.
            row["C"] = context.Task.Cost;
            row["CE"] = context.Task.CostEstimate;
            row["CA"] = context.Task.CostActual;
            row["CV"] = context.Task.CostVariance;
            // The numbered cost, estimate, actual and variance blocks below each cover ten fields,
            // matching the forty captions set by InitializeProjectCosting.
            row["C1"] = context.Task.Cost1;
            row["C2"] = context.Task.Cost2;
            row["C3"] = context.Task.Cost3;
            row["C4"] = context.Task.Cost4;
            row["C5"] = context.Task.Cost5;
            row["C6"] = context.Task.Cost6;
            row["C7"] = context.Task.Cost7;
            row["C8"] = context.Task.Cost8;
            row["C9"] = context.Task.Cost9;
            row["C10"] = context.Task.Cost10;
            row["CE1"] = context.Task.CostEstimate1;
            row["CE2"] = context.Task.CostEstimate2;
            row["CE3"] = context.Task.CostEstimate3;
            row["CE4"] = context.Task.CostEstimate4;
            row["CE5"] = context.Task.CostEstimate5;
            row["CE6"] = context.Task.CostEstimate6;
            row["CE7"] = context.Task.CostEstimate7;
            row["CE8"] = context.Task.CostEstimate8;
            row["CE9"] = context.Task.CostEstimate9;
            row["CE10"] = context.Task.CostEstimate10;
            row["CA1"] = context.Task.CostActual1;
            row["CA2"] = context.Task.CostActual2;
            row["CA3"] = context.Task.CostActual3;
            row["CA4"] = context.Task.CostActual4;
            row["CA5"] = context.Task.CostActual5;
            row["CA6"] = context.Task.CostActual6;
            row["CA7"] = context.Task.CostActual7;
            row["CA8"] = context.Task.CostActual8;
            row["CA9"] = context.Task.CostActual9;
            row["CA10"] = context.Task.CostActual10;
            // The numbered variance cells are filled for display. CellEditToTask has no branch for
            // CV1..CV10, so edits to them return false.
            row["CV1"] = context.Task.CostVariance1;
            row["CV2"] = context.Task.CostVariance2;
            row["CV3"] = context.Task.CostVariance3;
            row["CV4"] = context.Task.CostVariance4;
            row["CV5"] = context.Task.CostVariance5;
            row["CV6"] = context.Task.CostVariance6;
            row["CV7"] = context.Task.CostVariance7;
            row["CV8"] = context.Task.CostVariance8;
            row["CV9"] = context.Task.CostVariance9;
            row["CV10"] = context.Task.CostVariance10;
            // The thirty text fields are copied as they are, and CellEditToTask writes each one
            // back in its own transaction.
            row["T1"] = context.Task.Text1;
            row["T2"] = context.Task.Text2;
            row["T3"] = context.Task.Text3;
            row["T4"] = context.Task.Text4;
            row["T5"] = context.Task.Text5;
            row["T6"] = context.Task.Text6;
            row["T7"] = context.Task.Text7;
            row["T8"] = context.Task.Text8;
            row["T9"] = context.Task.Text9;
            row["T10"] = context.Task.Text10;
            row["T11"] = context.Task.Text11;
            row["T12"] = context.Task.Text12;
            row["T13"] = context.Task.Text13;
            row["T14"] = context.Task.Text14;
            row["T15"] = context.Task.Text15;
            row["T16"] = context.Task.Text16;
            row["T17"] = context.Task.Text17;
            row["T18"] = context.Task.Text18;
            row["T19"] = context.Task.Text19;
            row["T20"] = context.Task.Text20;
            row["T21"] = context.Task.Text21;
            row["T22"] = context.Task.Text22;
            row["T23"] = context.Task.Text23;
            row["T24"] = context.Task.Text24;
            row["T25"] = context.Task.Text25;
            row["T26"] = context.Task.Text26;
            row["T27"] = context.Task.Text27;
            row["T28"] = context.Task.Text28;
            row["T29"] = context.Task.Text29;
            row["T30"] = context.Task.Text30;
            // The number fields are copied as they are. GetDataType gives number columns Double,
            // and CellEditToTask unboxes them as Double.
            row["N1"] = context.Task.Number1;
            row["N2"] = context.Task.Number2;
            row["N3"] = context.Task.Number3;
            row["N4"] = context.Task.Number4;
            row["N5"] = context.Task.Number5;
            row["N6"] = context.Task.Number6;
            row["N7"] = context.Task.Number7;
            row["N8"] = context.Task.Number8;
            row["N9"] = context.Task.Number9;
            row["N10"] = context.Task.Number10;
            row["N11"] = context.Task.Number11;
            row["N12"] = context.Task.Number12;
            row["N13"] = context.Task.Number13;
            row["N14"] = context.Task.Number14;
            row["N15"] = context.Task.Number15;
            row["N16"] = context.Task.Number16;
            row["N17"] = context.Task.Number17;
            row["N18"] = context.Task.Number18;
            row["N19"] = context.Task.Number19;
            row["N20"] = context.Task.Number20;
            // Custom dates are written only when set. A null date leaves the cell as it was.
            if (context.Task.Date1 != null)
            {
                // ToDateTime is reached only for a non-null date. CellEditToTask reads these cells
                // back through isoDateTimeFromCell.
                row["DT1"] = context.Task.Date1.ToDateTime();
            }
            if (context.Task.Date2 != null)
            {
                row["DT2"] = context.Task.Date2.ToDateTime();
            }
            if (context.Task.Date3 != null)
            {
                row["DT3"] = context.Task.Date3.ToDateTime();
            }
            if (context.Task.Date4 != null)
            {
                row["DT4"] = context.Task.Date4.ToDateTime();
            }
            if (context.Task.Date5 != null)
            {
                row["DT5"] = context.Task.Date5.ToDateTime();
            }
            if (context.Task.Date6 != null)
            {
                row["DT6"] = context.Task.Date6.ToDateTime();
            }
            if (context.Task.Date7 != null)
            {
                row["DT7"] = context.Task.Date7.ToDateTime();
            }
            if (context.Task.Date8 != null)
            {
                row["DT8"] = context.Task.Date8.ToDateTime();
            }
            if (context.Task.Date9 != null)
            {
                row["DT9"] = context.Task.Date9.ToDateTime();
            }
            if (context.Task.Date10 != null)
            {
                row["DT10"] = context.Task.Date10.ToDateTime();
            }
            // The twenty flags are written as they are. CellEditToTask reads them back as Boolean,
            // and a null cell counts as false.
            row["F1"] = context.Task.Flag1;
            row["F2"] = context.Task.Flag2;
            row["F3"] = context.Task.Flag3;
            row["F4"] = context.Task.Flag4;
            row["F5"] = context.Task.Flag5;
            row["F6"] = context.Task.Flag6;
            row["F7"] = context.Task.Flag7;
            row["F8"] = context.Task.Flag8;
            row["F9"] = context.Task.Flag9;
            row["F10"] = context.Task.Flag10;
            row["F11"] = context.Task.Flag11;
            row["F12"] = context.Task.Flag12;
            row["F13"] = context.Task.Flag13;
            row["F14"] = context.Task.Flag14;
            row["F15"] = context.Task.Flag15;
            row["F16"] = context.Task.Flag16;
            row["F17"] = context.Task.Flag17;
            row["F18"] = context.Task.Flag18;
            row["F19"] = context.Task.Flag19;
            row["F20"] = context.Task.Flag20;
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Sets the caption of each context-menu command from configuration and sets its image.
        /// Browse and mark-complete get a caption only. Every constant used here must name a
        /// command in the holder.
        /// </summary>
        public static void InitializeTaskPopupMenu(C1CommandHolder commandHolder)
        {
            // Browse and mark complete keep whatever image the holder already gives them, because
            // only their Text is set here.
            commandHolder.Commands[cCommandBrowseTask].Text = GaldaBex.ProjectConfiguration.CommandBrowseTask;
            commandHolder.Commands[cCommandMarkComplete].Text = GaldaBex.ProjectConfiguration.CommandMarkTaskComplete;
            // Commands is indexed by name, so each constant must equal the name of the command
            // defined in the holder. Text and Image are set one after the other for the same
            // entry.
            commandHolder.Commands[cCommandCut].Text = GaldaBex.ProjectConfiguration.CommandCut;
            commandHolder.Commands[cCommandCut].Image = CommonImages.CommandCut;
            commandHolder.Commands[cCommandCopy].Text = GaldaBex.ProjectConfiguration.CommandCopy;
            commandHolder.Commands[cCommandCopy].Image = CommonImages.CommandCopy;
            commandHolder.Commands[cCommandPaste].Text = GaldaBex.ProjectConfiguration.CommandPaste;
            commandHolder.Commands[cCommandPaste].Image = CommonImages.CommandPaste;
            commandHolder.Commands[cCommandDelete].Text = GaldaBex.ProjectConfiguration.CommandDelete;
            commandHolder.Commands[cCommandDelete].Image = CommonImages.CommandDelete;
            commandHolder.Commands[cCommandIndent].Text = GaldaBex.ProjectConfiguration.CommandIndent;
            commandHolder.Commands[cCommandIndent].Image = CommonImages.CommandIndent;
            commandHolder.Commands[cCommandOutdent].Text = GaldaBex.ProjectConfiguration.CommandOutdent;
            commandHolder.Commands[cCommandOutdent].Image = CommonImages.CommandOutdent;
            // Each insert command takes its caption from a configuration property of the same
            // wording, and the linked variants use the properties ending in Linked.
            commandHolder.Commands[cCommandInsertTaskAbove].Text = GaldaBex.ProjectConfiguration.CommandInsertTaskAbove;
            commandHolder.Commands[cCommandInsertTaskAbove].Image = CommonImages.CommandInsertTaskAbove;
            commandHolder.Commands[cCommandInsertLinkedTaskAbove].Text = GaldaBex.ProjectConfiguration.CommandInsertTaskAboveLinked;
            commandHolder.Commands[cCommandInsertLinkedTaskAbove].Image = CommonImages.CommandInsertTaskAboveLinked;
            commandHolder.Commands[cCommandInsertTaskSub].Text = GaldaBex.ProjectConfiguration.CommandInsertTaskSub;
            commandHolder.Commands[cCommandInsertTaskSub].Image = CommonImages.CommandInsertTaskSub;
            commandHolder.Commands[cCommandInsertTaskBelow].Text = GaldaBex.ProjectConfiguration.CommandInsertTaskBelow;
            commandHolder.Commands[cCommandInsertTaskBelow].Image = CommonImages.CommandInsertTaskBelow;
            commandHolder.Commands[cCommandInsertLinkedTaskBelow].Text = GaldaBex.ProjectConfiguration.CommandInsertTaskBelowLinked;
            commandHolder.Commands[cCommandInsertLinkedTaskBelow].Image = CommonImages.CommandInsertTaskBelowLinked;
            commandHolder.Commands[cCommandInsertMilestoneAbove].Text = GaldaBex.ProjectConfiguration.CommandInsertMilestoneAbove;
            commandHolder.Commands[cCommandInsertMilestoneAbove].Image = CommonImages.CommandInsertMilestoneAbove;
            commandHolder.Commands[cCommandInsertLinkedMilestoneAbove].Text = GaldaBex.ProjectConfiguration.CommandInsertMilestoneAboveLinked;
            commandHolder.Commands[cCommandInsertLinkedMilestoneAbove].Image = CommonImages.CommandInsertMilestoneAboveLinked;
            commandHolder.Commands[cCommandInsertMilestoneSub].Text = GaldaBex.ProjectConfiguration.CommandInsertMilestoneSub;
            commandHolder.Commands[cCommandInsertMilestoneSub].Image = CommonImages.CommandInsertMilestoneSub;
            commandHolder.Commands[cCommandInsertMilestoneBelow].Text = GaldaBex.ProjectConfiguration.CommandInsertMilestoneBelow;
            commandHolder.Commands[cCommandInsertMilestoneBelow].Image = CommonImages.CommandInsertMilestoneBelow;
            commandHolder.Commands[cCommandInsertLinkedMilestoneBelow].Text = GaldaBex.ProjectConfiguration.CommandInsertMilestoneBelowLinked;
            commandHolder.Commands[cCommandInsertLinkedMilestoneBelow].Image = CommonImages.CommandInsertMilestoneBelowLinked;
        }

        /// <summary>
        /// Sets column captions from configuration. Only PRI is checked for absence; every other
        /// column named here must exist in the grid.
        /// </summary>
        public static void InitializeProjectConfiguration(C1FlexGrid grid)
        {
            // ID, DN and AD are dereferenced without a null check, unlike PRI below, so each must
            // exist as a column.
            grid.Cols["ID"].Caption = GaldaBex.ProjectConfiguration.ID;
            grid.Cols["DN"].Caption = GaldaBex.ProjectConfiguration.DisplayName;
            grid.Cols["AD"].Caption = GaldaBex.ProjectConfiguration.Assigned;
            // PRI is the only column looked up into a local and tested for null, so a grid without
            // it skips the data map instead of stopping there.
            Column col = grid.Cols["PRI"];
            if (col != null)
            {
                // These keys are the values an edit of PRI yields, and CellEditToTask casts the
                // result to Int32. Each key is the lowest value of its band in
                // GetPriorityFromValue, so a value shown as Normal (400 to 599) maps back to 400.
                SortedList<Int32, String> dataMap = new SortedList<Int32, String>();
                // Keys are added from high to low, but SortedList keeps them in ascending order:
                // 200, 400, 600, 800.
                dataMap.Add(800, GaldaBex.ProjectConfiguration.PriorityCritical);
                dataMap.Add(600, GaldaBex.ProjectConfiguration.PriorityImportant);
                dataMap.Add(400, GaldaBex.ProjectConfiguration.PriorityNormal);
                dataMap.Add(200, GaldaBex.ProjectConfiguration.PriorityLow);
                // With the map set, the grid displays the label for each key and edits the cell by
                // choosing one of the four labels.
                col.DataMap = dataMap;
            }
            grid.Cols["DS"].Caption = GaldaBex.ProjectConfiguration.DateStart;
            grid.Cols["DF"].Caption = GaldaBex.ProjectConfiguration.DateFinish;
            grid.Cols["DSE"].Caption = GaldaBex.ProjectConfiguration.DateStartEstimate;
            grid.Cols["DFE"].Caption = GaldaBex.ProjectConfiguration.DateFinishEstimate;
            grid.Cols["DSA"].Caption = GaldaBex.ProjectConfiguration.DateStartActual;
            grid.Cols["DFA"].Caption = GaldaBex.ProjectConfiguration.DateFinishActual;
            grid.Cols["DSV"].Caption = GaldaBex.ProjectConfiguration.DateStartVariance;
            grid.Cols["DFV"].Caption = GaldaBex.ProjectConfiguration.DateFinishVariance;
            grid.Cols["MyW"].Caption = GaldaBex.ProjectConfiguration.MyWork;
            grid.Cols["MyWE"].Caption = GaldaBex.ProjectConfiguration.MyWorkEstimate;
            grid.Cols["MyWA"].Caption = GaldaBex.ProjectConfiguration.MyWorkActual;
            // MyWV gets a caption here although ProjectTaskToGridRow writes no MyWV cell, so the
            // column must still exist.
            grid.Cols["MyWV"].Caption = GaldaBex.ProjectConfiguration.MyWorkVariance;
            grid.Cols["IW"].Caption = GaldaBex.ProjectConfiguration.IncludeWeekends;
            grid.Cols["D"].Caption = GaldaBex.ProjectConfiguration.Duration;
            grid.Cols["DE"].Caption = GaldaBex.ProjectConfiguration.DurationEstimate;
            grid.Cols["DA"].Caption = GaldaBex.ProjectConfiguration.DurationActual;
            // DR and WR (below) get captions but no cell value from ProjectTaskToGridRow.
            // CellEditToTask still handles edits to both.
            grid.Cols["DR"].Caption = GaldaBex.ProjectConfiguration.DurationRemaining;
            grid.Cols["DV"].Caption = GaldaBex.ProjectConfiguration.DurationVariance;
            grid.Cols["PCD"].Caption = GaldaBex.ProjectConfiguration.PercentCompleteDuration;
            grid.Cols["W"].Caption = GaldaBex.ProjectConfiguration.Work;
            grid.Cols["WE"].Caption = GaldaBex.ProjectConfiguration.WorkEstimate;
            grid.Cols["WA"].Caption = GaldaBex.ProjectConfiguration.WorkActual;
            grid.Cols["WR"].Caption = GaldaBex.ProjectConfiguration.WorkRemaining;
            grid.Cols["WV"].Caption = GaldaBex.ProjectConfiguration.WorkVariance;
            grid.Cols["PCW"].Caption = GaldaBex.ProjectConfiguration.PercentCompleteWork;
            grid.Cols["N"].Caption = GaldaBex.ProjectConfiguration.Notes;
            grid.Cols["C"].Caption = GaldaBex.ProjectConfiguration.Cost;
            grid.Cols["CE"].Caption = GaldaBex.ProjectConfiguration.CostEstimate;
            grid.Cols["CA"].Caption = GaldaBex.ProjectConfiguration.CostActual;
            grid.Cols["CV"].Caption = GaldaBex.ProjectConfiguration.CostVariance;
            // The resource cost columns CR, CRE, CRA, CRR and CRV all need to exist. Of these,
            // CellEditToTask handles CR, CRE and CRA.
            grid.Cols["CR"].Caption = GaldaBex.ProjectConfiguration.CostResource;
            grid.Cols["CRE"].Caption = GaldaBex.ProjectConfiguration.CostResourceEstimate;
            grid.Cols["CRA"].Caption = GaldaBex.ProjectConfiguration.CostResourceActual;
            grid.Cols["CRR"].Caption = GaldaBex.ProjectConfiguration.CostResourceRemaining;
            grid.Cols["CRV"].Caption = GaldaBex.ProjectConfiguration.CostResourceVariance;
            // Captions for the numbered cost, estimate, actual and variance columns are set in
            // their own method, so a grid can refresh them separately.
            InitializeProjectCosting(grid);

            // All thirty text captions come from configuration, so the grid must contain T1
            // through T30.
            grid.Cols["T1"].Caption = GaldaBex.ProjectConfiguration.Text1;
            grid.Cols["T2"].Caption = GaldaBex.ProjectConfiguration.Text2;
            grid.Cols["T3"].Caption = GaldaBex.ProjectConfiguration.Text3;
            grid.Cols["T4"].Caption = GaldaBex.ProjectConfiguration.Text4;
            grid.Cols["T5"].Caption = GaldaBex.ProjectConfiguration.Text5;
            grid.Cols["T6"].Caption = GaldaBex.ProjectConfiguration.Text6;
            grid.Cols["T7"].Caption = GaldaBex.ProjectConfiguration.Text7;
            grid.Cols["T8"].Caption = GaldaBex.ProjectConfiguration.Text8;
            grid.Cols["T9"].Caption = GaldaBex.ProjectConfiguration.Text9;
            grid.Cols["T10"].Caption = GaldaBex.ProjectConfiguration.Text10;
            grid.Cols["T11"].Caption = GaldaBex.ProjectConfiguration.Text11;
            grid.Cols["T12"].Caption = GaldaBex.ProjectConfiguration.Text12;
            grid.Cols["T13"].Caption = GaldaBex.ProjectConfiguration.Text13;
            grid.Cols["T14"].Caption = GaldaBex.ProjectConfiguration.Text14;
            grid.Cols["T15"].Caption = GaldaBex.ProjectConfiguration.Text15;
            grid.Cols["T16"].Caption = GaldaBex.ProjectConfiguration.Text16;
            grid.Cols["T17"].Caption = GaldaBex.ProjectConfiguration.Text17;
            grid.Cols["T18"].Caption = GaldaBex.ProjectConfiguration.Text18;
            grid.Cols["T19"].Caption = GaldaBex.ProjectConfiguration.Text19;
            grid.Cols["T20"].Caption = GaldaBex.ProjectConfiguration.Text20;
            grid.Cols["T21"].Caption = GaldaBex.ProjectConfiguration.Text21;
            grid.Cols["T22"].Caption = GaldaBex.ProjectConfiguration.Text22;
            grid.Cols["T23"].Caption = GaldaBex.ProjectConfiguration.Text23;
            grid.Cols["T24"].Caption = GaldaBex.ProjectConfiguration.Text24;
            grid.Cols["T25"].Caption = GaldaBex.ProjectConfiguration.Text25;
            grid.Cols["T26"].Caption = GaldaBex.ProjectConfiguration.Text26;
            grid.Cols["T27"].Caption = GaldaBex.ProjectConfiguration.Text27;
            grid.Cols["T28"].Caption = GaldaBex.ProjectConfiguration.Text28;
            grid.Cols["T29"].Caption = GaldaBex.ProjectConfiguration.Text29;
            grid.Cols["T30"].Caption = GaldaBex.ProjectConfiguration.Text30;

            // Captions for N1 through N20, each of which must exist as a column.
            grid.Cols["N1"].Caption = GaldaBex.ProjectConfiguration.Number1;
            grid.Cols["N2"].Caption = GaldaBex.ProjectConfiguration.Number2;
            grid.Cols["N3"].Caption = GaldaBex.ProjectConfiguration.Number3;
            grid.Cols["N4"].Caption = GaldaBex.ProjectConfiguration.Number4;
            grid.Cols["N5"].Caption = GaldaBex.ProjectConfiguration.Number5;
            grid.Cols["N6"].Caption = GaldaBex.ProjectConfiguration.Number6;
            grid.Cols["N7"].Caption = GaldaBex.ProjectConfiguration.Number7;
            grid.Cols["N8"].Caption = GaldaBex.ProjectConfiguration.Number8;
            grid.Cols["N9"].Caption = GaldaBex.ProjectConfiguration.Number9;
            grid.Cols["N10"].Caption = GaldaBex.ProjectConfiguration.Number10;
            grid.Cols["N11"].Caption = GaldaBex.ProjectConfiguration.Number11;
            grid.Cols["N12"].Caption = GaldaBex.ProjectConfiguration.Number12;
            grid.Cols["N13"].Caption = GaldaBex.ProjectConfiguration.Number13;
            grid.Cols["N14"].Caption = GaldaBex.ProjectConfiguration.Number14;
            grid.Cols["N15"].Caption = GaldaBex.ProjectConfiguration.Number15;
            grid.Cols["N16"].Caption = GaldaBex.ProjectConfiguration.Number16;
            grid.Cols["N17"].Caption = GaldaBex.ProjectConfiguration.Number17;
            grid.Cols["N18"].Caption = GaldaBex.ProjectConfiguration.Number18;
            grid.Cols["N19"].Caption = GaldaBex.ProjectConfiguration.Number19;
            grid.Cols["N20"].Caption = GaldaBex.ProjectConfiguration.Number20;

            // The date columns are named DT1..DT10, but their captions come from properties named
            // DateTime1..DateTime10.
            grid.Cols["DT1"].Caption = GaldaBex.ProjectConfiguration.DateTime1;
            grid.Cols["DT2"].Caption = GaldaBex.ProjectConfiguration.DateTime2;
            grid.Cols["DT3"].Caption = GaldaBex.ProjectConfiguration.DateTime3;
            grid.Cols["DT4"].Caption = GaldaBex.ProjectConfiguration.DateTime4;
            grid.Cols["DT5"].Caption = GaldaBex.ProjectConfiguration.DateTime5;
            grid.Cols["DT6"].Caption = GaldaBex.ProjectConfiguration.DateTime6;
            grid.Cols["DT7"].Caption = GaldaBex.ProjectConfiguration.DateTime7;
            grid.Cols["DT8"].Caption = GaldaBex.ProjectConfiguration.DateTime8;
            grid.Cols["DT9"].Caption = GaldaBex.ProjectConfiguration.DateTime9;
            grid.Cols["DT10"].Caption = GaldaBex.ProjectConfiguration.DateTime10;

            // Captions for F1 through F20, each of which must exist as a column.
            grid.Cols["F1"].Caption = GaldaBex.ProjectConfiguration.Flag1;
            grid.Cols["F2"].Caption = GaldaBex.ProjectConfiguration.Flag2;
            grid.Cols["F3"].Caption = GaldaBex.ProjectConfiguration.Flag3;
            grid.Cols["F4"].Caption = GaldaBex.ProjectConfiguration.Flag4;
            grid.Cols["F5"].Caption = GaldaBex.ProjectConfiguration.Flag5;
            grid.Cols["F6"].Caption = GaldaBex.ProjectConfiguration.Flag6;
            grid.Cols["F7"].Caption = GaldaBex.ProjectConfiguration.Flag7;
            grid.Cols["F8"].Caption = GaldaBex.ProjectConfiguration.Flag8;
            grid.Cols["F9"].Caption = GaldaBex.ProjectConfiguration.Flag9;
            grid.Cols["F10"].Caption = GaldaBex.ProjectConfiguration.Flag10;
            grid.Cols["F11"].Caption = GaldaBex.ProjectConfiguration.Flag11;
            grid.Cols["F12"].Caption = GaldaBex.ProjectConfiguration.Flag12;
            grid.Cols["F13"].Caption = GaldaBex.ProjectConfiguration.Flag13;
            grid.Cols["F14"].Caption = GaldaBex.ProjectConfiguration.Flag14;
            grid.Cols["F15"].Caption = GaldaBex.ProjectConfiguration.Flag15;
            grid.Cols["F16"].Caption = GaldaBex.ProjectConfiguration.Flag16;
            grid.Cols["F17"].Caption = GaldaBex.ProjectConfiguration.Flag17;
            grid.Cols["F18"].Caption = GaldaBex.ProjectConfiguration.Flag18;
            grid.Cols["F19"].Caption = GaldaBex.ProjectConfiguration.Flag19;
            grid.Cols["F20"].Caption = GaldaBex.ProjectConfiguration.Flag20;
        }

        /// <summary>
        /// Sets captions for C1..C10, CE1..CE10, CA1..CA10 and CV1..CV10. All forty columns must
        /// exist.
        /// </summary>
        public static void InitializeProjectCosting(C1FlexGrid grid)
        {
            // Ten cost captions. The same column names are written by ProjectTaskToGridRow and
            // handled by both CellEditToTask and CellEditToResource.
            grid.Cols["C1"].Caption = GaldaBex.ProjectConfiguration.Cost1;
            grid.Cols["C2"].Caption = GaldaBex.ProjectConfiguration.Cost2;
            grid.Cols["C3"].Caption = GaldaBex.ProjectConfiguration.Cost3;
            grid.Cols["C4"].Caption = GaldaBex.ProjectConfiguration.Cost4;
            grid.Cols["C5"].Caption = GaldaBex.ProjectConfiguration.Cost5;
            grid.Cols["C6"].Caption = GaldaBex.ProjectConfiguration.Cost6;
            grid.Cols["C7"].Caption = GaldaBex.ProjectConfiguration.Cost7;
            grid.Cols["C8"].Caption = GaldaBex.ProjectConfiguration.Cost8;
            grid.Cols["C9"].Caption = GaldaBex.ProjectConfiguration.Cost9;
            grid.Cols["C10"].Caption = GaldaBex.ProjectConfiguration.Cost10;
            // Ten cost estimate captions, for CE1 through CE10.
            grid.Cols["CE1"].Caption = GaldaBex.ProjectConfiguration.CostEstimate1;
            grid.Cols["CE2"].Caption = GaldaBex.ProjectConfiguration.CostEstimate2;
            grid.Cols["CE3"].Caption = GaldaBex.ProjectConfiguration.CostEstimate3;
            grid.Cols["CE4"].Caption = GaldaBex.ProjectConfiguration.CostEstimate4;
            grid.Cols["CE5"].Caption = GaldaBex.ProjectConfiguration.CostEstimate5;
            grid.Cols["CE6"].Caption = GaldaBex.ProjectConfiguration.CostEstimate6;
            grid.Cols["CE7"].Caption = GaldaBex.ProjectConfiguration.CostEstimate7;
            grid.Cols["CE8"].Caption = GaldaBex.ProjectConfiguration.CostEstimate8;
            grid.Cols["CE9"].Caption = GaldaBex.ProjectConfiguration.CostEstimate9;
            grid.Cols["CE10"].Caption = GaldaBex.ProjectConfiguration.CostEstimate10;
            // Ten actual cost captions, for CA1 through CA10.
            grid.Cols["CA1"].Caption = GaldaBex.ProjectConfiguration.CostActual1;
            grid.Cols["CA2"].Caption = GaldaBex.ProjectConfiguration.CostActual2;
            grid.Cols["CA3"].Caption = GaldaBex.ProjectConfiguration.CostActual3;
            grid.Cols["CA4"].Caption = GaldaBex.ProjectConfiguration.CostActual4;
            grid.Cols["CA5"].Caption = GaldaBex.ProjectConfiguration.CostActual5;
            grid.Cols["CA6"].Caption = GaldaBex.ProjectConfiguration.CostActual6;
            grid.Cols["CA7"].Caption = GaldaBex.ProjectConfiguration.CostActual7;
            grid.Cols["CA8"].Caption = GaldaBex.ProjectConfiguration.CostActual8;
            grid.Cols["CA9"].Caption = GaldaBex.ProjectConfiguration.CostActual9;
            grid.Cols["CA10"].Caption = GaldaBex.ProjectConfiguration.CostActual10;
            // Ten cost variance captions. The CV columns are display-only as far as the CellEdit
            // methods go.
            grid.Cols["CV1"].Caption = GaldaBex.ProjectConfiguration.CostVariance1;
            grid.Cols["CV2"].Caption = GaldaBex.ProjectConfiguration.CostVariance2;
            grid.Cols["CV3"].Caption = GaldaBex.ProjectConfiguration.CostVariance3;
            grid.Cols["CV4"].Caption = GaldaBex.ProjectConfiguration.CostVariance4;
            grid.Cols["CV5"].Caption = GaldaBex.ProjectConfiguration.CostVariance5;
            grid.Cols["CV6"].Caption = GaldaBex.ProjectConfiguration.CostVariance6;
            grid.Cols["CV7"].Caption = GaldaBex.ProjectConfiguration.CostVariance7;
            grid.Cols["CV8"].Caption = GaldaBex.ProjectConfiguration.CostVariance8;
            grid.Cols["CV9"].Caption = GaldaBex.ProjectConfiguration.CostVariance9;
            grid.Cols["CV10"].Caption = GaldaBex.ProjectConfiguration.CostVariance10;
        }

        /// <summary>
        /// Joins one field switch per grid column in grid column order, with nothing added between
        /// them. The column's Visible value is passed for both flag arguments.
        /// </summary>
        public static String BuildFieldSwitches(ColumnCollection columns)
        {
            Logger.EnteringMethod();
            // One builder collects every switch, so the result is built in one pass over the
            // columns.
            StringBuilder sb = new StringBuilder();
            FieldSwitch fs;
            // Every column in the collection is visited, hidden ones included, and the Visible
            // value records which are shown.
            foreach (Column col in columns)
            {
                // The column's name, its caption and its Visible value, passed twice, go into the
                // switch. The second argument is the same empty literal that GetDataType passes.
                fs = new FieldSwitch(col.Name, "", col.Caption, col.Visible, col.Visible);
                // Nothing is placed between switches, so the joined text relies on each switch's
                // ToString to keep them apart.
                sb.Append(fs.ToString());
            }
            Logger.ExitingMethod();
            // An empty column collection gives an empty string.
            return sb.ToString();
        }

        /// <summary>
        /// Sets AllowEditing per task column. When flag is false, every column is locked. When flag
        /// is true, the rules depend on whether the task is a summary and on which costs are
        /// included. Columns that match no branch keep their current setting.
        /// </summary>
        public static void ChangeEditableTaskColumns(
            C1FlexGrid grid,
            Boolean flag,
            Boolean isSummaryTask,
            Boolean includeTaskCosts,
            Boolean includeResourceCosts,
            Boolean includeAssignmentCosts)
        {
            // Branch order matters. Exact names are tested before the first-letter tests, so N, C,
            // CE, CA, CR, CRE, CRA and the D.. names listed above take their own rules and never
            // fall into a letter-prefix branch.
            if (true == flag)
            {
                // Every column in the grid is visited, including columns ProjectTaskToGridRow
                // never writes, such as DR and WR.
                foreach (Column col in grid.Cols)
                {
                    // DN, PRI, AD, IW, DS, DF and N are editable even on summary tasks.
                    if (col.Name == "DN")
                    {
                        col.AllowEditing = true;
                    }
                    else if (col.Name == "PRI")
                    {
                        col.AllowEditing = true;
                    }
                    else if (col.Name == "AD")
                    {
                        col.AllowEditing = true;
                    }
                    else if (col.Name == "IW")
                    {
                        col.AllowEditing = true;
                    }
                    else if (col.Name == "DS")
                    {
                        col.AllowEditing = true;
                    }
                    else if (col.Name == "DSE")
                    {
                        // Estimate and actual start dates lock on summary tasks, while DS above
                        // stays editable.
                        col.AllowEditing = !isSummaryTask;
                    }
                    else if (col.Name == "DSA")
                    {
                        col.AllowEditing = !isSummaryTask;
                    }
                    else if (col.Name == "DF")
                    {
                        col.AllowEditing = true;
                    }
                    else if (col.Name == "DFE")
                    {
                        col.AllowEditing = !isSummaryTask;
                    }
                    else if (col.Name == "DFA")
                    {
                        col.AllowEditing = !isSummaryTask;
                    }
                    else if (col.Name == "D")
                    {
                        // Duration, work estimate and actual, remaining and percent-complete
                        // columns lock on summary tasks. W itself has no branch here, so its
                        // AllowEditing is left as it was.
                        col.AllowEditing = !isSummaryTask;
                    }
                    else if (col.Name == "DE")
                    {
                        col.AllowEditing = !isSummaryTask;
                    }
                    else if (col.Name == "DA")
                    {
                        col.AllowEditing = !isSummaryTask;
                    }
                    else if (col.Name == "DR")
                    {
                        col.AllowEditing = !isSummaryTask;
                    }
                    else if (col.Name == "PCD")
                    {
                        col.AllowEditing = !isSummaryTask;
                    }
                    else if (col.Name == "WE")
                    {
                        col.AllowEditing = !isSummaryTask;
                    }
                    else if (col.Name == "WA")
                    {
                        col.AllowEditing = !isSummaryTask;
                    }
                    else if (col.Name == "WR")
                    {
                        col.AllowEditing = !isSummaryTask;
                    }
                    else if (col.Name == "PCW")
                    {
                        col.AllowEditing = !isSummaryTask;
                    }
                    else if (col.Name == "N")
                    {
                        // This exact match keeps N editable on summary tasks. Without it, N would
                        // reach the 'N' prefix branch and lock there.
                        col.AllowEditing = true;
                    }
                    else if (col.Name == "C")
                    {
                        // Direct task costs are locked when costs come from task or resource
                        // roll-ups.
                        col.AllowEditing = !isSummaryTask && !includeTaskCosts && !includeResourceCosts;
                    }
                    else if (col.Name == "CE")
                    {
                        // Same rule as C. For example, with isSummaryTask false, includeTaskCosts
                        // false and includeResourceCosts true, CE is locked.
                        col.AllowEditing = !isSummaryTask && !includeTaskCosts && !includeResourceCosts;
                    }
                    else if (col.Name == "CA")
                    {
                        col.AllowEditing = !isSummaryTask && !includeTaskCosts && !includeResourceCosts;
                    }
                    else if (col.Name == "CR")
                    {
                        // Resource costs are locked only when resource costs are included.
                        col.AllowEditing = !isSummaryTask && !includeResourceCosts;
                    }
                    else if (col.Name == "CRE")
                    {
                        // CRE and CRA ignore includeTaskCosts, so they stay editable on a
                        // non-summary task whenever resource costs are not included.
                        col.AllowEditing = !isSummaryTask && !includeResourceCosts;
                    }
                    else if (col.Name == "CRA")
                    {
                        col.AllowEditing = !isSummaryTask && !includeResourceCosts;
                    }
                    else if (col.Name[0] == 'C')
                    {
                        // The 'C' prefix catches every C name not matched above, such as C1..C10,
                        // CE1..CE10, CA1..CA10, CV, CV1..CV10, CRR and CRV. For example, with
                        // includeAssignmentCosts true, C3 locks even though C may still be
                        // editable.
                        col.AllowEditing = !isSummaryTask && !includeAssignmentCosts;
                    }
                    else if (col.Name[0] == 'N')
                    {
                        // This catches N1..N20, which lock on summary tasks.
                        col.AllowEditing = !isSummaryTask;
                    }
                    else if (col.Name[0] == 'D')
                    {
                        // The 'D' prefix gives unconditional editing to DT1..DT10 and to any D
                        // name not listed above, such as DSV, DFV and DV, even on summary tasks.
                        col.AllowEditing = true;
                    }
                    else if (col.Name[0] == 'T')
                    {
                        // T1..T30 stay editable in all cases.
                        col.AllowEditing = true;
                    }
                    else if (col.Name[0] == 'F')
                    {
                        // F1..F20 stay editable in all cases. Names starting with any other
                        // letter, such as W, WV, U, ID, St, A or MyW, keep their current setting.
                        col.AllowEditing = true;
                    }
                }
            }
            else
            {
                foreach (Column col in grid.Cols)
                {
                    // With flag false, every column is locked, including those that no branch
                    // above names.
                    col.AllowEditing = false;
                }
            }
        }

        /// <summary>
        /// Only a Manager may edit the member columns named here. Other columns keep their current
        /// setting.
        /// </summary>
        public static void ChangeEditableMemberColumns(
            C1FlexGrid grid,
            Member.ROLES role)
        {
            // Only the Manager role unlocks these columns. Every other role locks them.
            Boolean flag = (Member.ROLES.Manager == role);
            foreach (Column col in grid.Cols)
            {
                // Names not listed here keep their current setting, so the caller must set up
                // other columns separately.
                if (col.Name == "DN")
                {
                    col.AllowEditing = flag;
                }
                else if (col.Name == "Initials")
                {
                    col.AllowEditing = flag;
                }
                else if (col.Name == "Email")
                {
                    col.AllowEditing = flag;
                }
                else if (col.Name == "AutoNotify")
                {
                    col.AllowEditing = flag;
                }
                else if (col.Name == "E")
                {
                    col.AllowEditing = flag;
                }
                else if (col.Name == "Rate")
                {
                    col.AllowEditing = flag;
                }
                else if (col.Name == "Role")
                {
                    col.AllowEditing = flag;
                }
            }
        }

        /// <summary>
        /// A Manager may always edit, and a Member only when assigned to the task; every other
        /// role gets no editing. Work and cost columns are also locked on summary tasks.
        /// </summary>
        public static void ChangeEditableResourceColumns(
            C1FlexGrid grid,
            Member.ROLES role,
            Boolean assignedToTask,
            Boolean isSummary)
        {
            // Starts locked, so any role other than Manager or Member ends up with editing off.
            Boolean flag = false;
            if (Member.ROLES.Manager == role)
            {
                flag = true;
            }
            else if (Member.ROLES.Member == role)
            {
                // A Member not assigned to the task keeps flag false, and every column below is
                // locked for them.
                if (assignedToTask)
                {
                    flag = true;
                }
            }
            foreach (Column col in grid.Cols)
            {
                // AD, DN, Initials and E follow the role rule alone and stay editable on summary
                // tasks.
                if (col.Name == "AD")
                {
                    col.AllowEditing = flag;
                }
                else if (col.Name == "DN")
                {
                    col.AllowEditing = flag;
                }
                else if (col.Name == "Initials")
                {
                    col.AllowEditing = flag;
                }
                else if (col.Name == "E")
                {
                    col.AllowEditing = flag;
                }
                else if (col.Name == "W")
                {
                    // The work columns need both the role rule and a non-summary task. For
                    // example, a Manager on a summary task cannot edit W.
                    col.AllowEditing = flag && !isSummary;
                }
                else if (col.Name == "WE")
                {
                    col.AllowEditing = flag && !isSummary;
                }
                else if (col.Name == "WA")
                {
                    col.AllowEditing = flag && !isSummary;
                }
                else if (col.Name == "WR")
                {
                    col.AllowEditing = flag && !isSummary;
                }
                else if (col.Name == "C")
                {
                    // C, CE and CA are matched exactly before the UIUtilities tests, so they take
                    // this branch whatever those tests would say.
                    col.AllowEditing = flag && !isSummary;
                }
                else if (col.Name == "CE")
                {
                    col.AllowEditing = flag && !isSummary;
                }
                else if (col.Name == "CA")
                {
                    col.AllowEditing = flag && !isSummary;
                }
                else if (UIUtilities.IsGroupCosting(col.Name))
                {
                    // Names classed by UIUtilities as group, estimate or actual costing follow the
                    // same rule as the work columns. A name matching none of the tests keeps its
                    // setting.
                    col.AllowEditing = flag && !isSummary;
                }
                else if (UIUtilities.IsEstimateCosting(col.Name))
                {
                    col.AllowEditing = flag && !isSummary;
                }
                else if (UIUtilities.IsActualCosting(col.Name))
                {
                    col.AllowEditing = flag && !isSummary;
                }
            }
        }

        /// <summary>
        /// Reporter notes are editable only by the assigned person. Editor notes are editable only
        /// by a manager who is not the one assigned. Dates, hours and actual costs are editable by
        /// a manager or by the assigned person.
        /// </summary>
        public static void ChangeEditableTimesheetColumns(
            C1FlexGrid grid,
            Boolean isManager,
            Boolean isMember,
            Boolean isAssigned)
        {
            foreach (Column col in grid.Cols)
            {
                // Each branch sets its column from the three role flags alone, and columns not
                // named keep their current setting.
                if (col.Name == "ReporterNotes")
                {
                    col.AllowEditing = (isAssigned);
                }
                else if (col.Name == "EditorNotes")
                {
                    // For example, a manager who is also the assigned person cannot edit
                    // EditorNotes but can edit ReporterNotes.
                    col.AllowEditing = (isManager && !isAssigned);
                }
                else if (col.Name == "DateStart")
                {
                    // The start and finish dates, hours and actual-cost columns (below) use the
                    // same rule: editable for a manager or for the person assigned.
                    col.AllowEditing = isManager || isAssigned;
                }
                else if (col.Name == "DateFinish")
                {
                    col.AllowEditing = isManager || isAssigned;
                }
                else if (col.Name == "Hours")
                {
                    col.AllowEditing = isManager || isAssigned;
                }
                else if (UIUtilities.IsActualCosting(col.Name))
                {
                    // The IsActualCosting test runs only after the exact names above fail to
                    // match.
                    col.AllowEditing = isManager || isAssigned;
                }
            }
        }

        /// <summary>
        /// Maps the task status to its icon. Any status not listed gets the unknown icon.
        /// </summary>
        public static System.Drawing.Bitmap GetStatusImage(SymeRix.Task task)
        {
            // The statuses are compared in a fixed order and the first match returns. Each status
            // matches at most one branch.
            if (task.Status == Task.Statuses.Behind)
            {
                return CommonImages.StatusBehind;
            }
            else if (task.Status == Task.Statuses.Blocked)
            {
                return CommonImages.StatusBlocked;
            }
            else if (task.Status == Task.Statuses.Completed)
            {
                return CommonImages.StatusCompleted;
            }
            else if (task.Status == Task.Statuses.OnTrack)
            {
                return CommonImages.StatusOnTrack;
            }
            // Any status other than Behind, Blocked, Completed and OnTrack falls through to the
            // unknown icon.
            return CommonImages.StatusUnknown;
        }

        /// <summary>
        /// A task without associations gets null, which leaves the cell empty.
        /// </summary>
        public static System.Drawing.Bitmap GetAssociationImage(SymeRix.Task task)
        {
            // The image is shared from CommonImages. The same bitmap goes to every task that has
            // associations.
            if (true == task.HasAssociations)
                return CommonImages.Association;
            return null;
        }

        /// <summary>
        /// Converts a priority to its band label. Bands are below 400 Low, 400 to 599 Normal, 600
        /// to 799 Important, and 800 or more Critical. For example, 650 gives Important and 1000
        /// gives Critical.
        /// </summary>
        public static String GetPriorityFromValue(Int32 priority)
        {
            // Worked boundaries: 399 gives Low, 400 and 599 give Normal, 600 and 799 give
            // Important, 800 gives Critical. Negative values fall into Low.
            if (priority < 400)
                return GaldaBex.ProjectConfiguration.PriorityLow;
            if (priority < 600)
                return GaldaBex.ProjectConfiguration.PriorityNormal;
            if (priority < 800)
                return GaldaBex.ProjectConfiguration.PriorityImportant;
            return GaldaBex.ProjectConfiguration.PriorityCritical;
        }

        /// <summary>
        /// Joins the initials of the assigned resources with ", ", for example "AB, CD". A task
        /// with no assignments gives an empty string.
        /// </summary>
        public static String GetDisplayAssignments(SymeRix.Task task)
        {
            // The builder starts empty, which is what lets the length test below tell the first
            // initials from the rest.
            StringBuilder sb = new StringBuilder();
            foreach (Resource assignedResource in task.AssignedResources)
            {
                // The separator goes before every item but the first, so one resource gives just
                // its initials with no comma.
                if (sb.Length > 0)
                {
                    sb.Append(", ");
                }
                // DisplayInitials is appended as it is, and the order follows AssignedResources.
                sb.Append(assignedResource.DisplayInitials);
            }
            return sb.ToString();
        }

        #endregion

        #region Edit

        /// <summary>
        /// The cell must hold a boxed DateTime; a null or other value makes the cast throw.
        /// Fractions of a second and the DateTime kind are not carried into the ISODateTime.
        /// </summary>
        private static ISODateTime isoDateTimeFromCell(Row row, Column col)
        {
            // The cell is read by column index, and the cast is an unboxing that accepts only a
            // boxed DateTime.
            DateTime tmpDate = (DateTime)row[col.Index];
            // Milliseconds are dropped. For example, 10:15:30.750 becomes 10:15:30 on the same
            // date.
            return new ISODateTime(tmpDate.Year, tmpDate.Month, tmpDate.Day, tmpDate.Hour, tmpDate.Minute, tmpDate.Second);
        }

        /// <summary>
        /// Writes one edited cell back to the task. Returns false for a null row or column and for
        /// any column not handled here. Returns true once the column is recognised, even if no
        /// change was applied.
        /// </summary>
        public static Boolean CellEditToTask(C1FlexGrid grid, Row row, Column col, Project project, Task task)
        {
            // A null row or column is rejected before the log line, which dereferences both.
            if ((row == null) || (col == null))
            {
                return false;
            }
            // Logs the raw cell value before any cast, so a failing cast can be traced to the
            // value that caused it.
            Logger.Log(String.Format("CellEditToTask  Row: {0} Column: {1} Value: {2}", row.Index, col.Name, row[col.Index]));
            // Names are tested in sequence, and each handled branch returns at once, so at most
            // one field changes per call.
            if (col.Name == "DN")
            {
                // ToString on the cell value means a null cell throws NullReferenceException
                // before the controller is called.
                SymeRix.ProjectController.ChangeDisplayName(project, task, row[col.Index].ToString());
                return true;
            }
            if (col.Name == "PRI")
            {
                // The cell must hold an Int32, as produced by the PRI data map.
                SymeRix.ProjectController.ChangePriority(project, task, (Int32)row[col.Index]);
                return true;
            }
            if (col.Name == "DS")
            {
                // The conversion runs before the controller call, so a non-DateTime cell throws
                // without changing the task.
                ISODateTime d = isoDateTimeFromCell(row, col);
                // DS and DF go through controller methods, while estimate and actual dates are
                // assigned directly inside a transaction.
                SymeRix.ProjectController.ChangeDateStart(project, task, d);
                return true;
            }
            if (col.Name == "DSE")
            {
                ISODateTime d = isoDateTimeFromCell(row, col);
                // Fields without a controller method are set inside an open and commit transaction
                // pair, named after the column.
                project.OpenTransaction("CellEditToTask_DSE");
                task.DateStartEstimate = d;
                // Every transaction opened in this method is committed in the same branch before
                // it returns.
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "DSA")
            {
                ISODateTime d = isoDateTimeFromCell(row, col);
                project.OpenTransaction("CellEditToTask_DSA");
                task.DateStartActual = d;
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "DF")
            {
                ISODateTime d = isoDateTimeFromCell(row, col);
                SymeRix.ProjectController.ChangeDateFinish(project, task, d);
                return true;
            }
            if (col.Name == "DFE")
            {
                ISODateTime d = isoDateTimeFromCell(row, col);
                project.OpenTransaction("CellEditToTask_DFE");
                task.DateFinishEstimate=d;
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "DFA")
            {
                ISODateTime d = isoDateTimeFromCell(row, col);
                project.OpenTransaction("CellEditToTask_DFA");
                task.DateFinishActual=d;
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "IW")
            {
                // A checked box moves the task to the project's seven-day time table, and a
                // cleared box moves it to the five-day one.
                Boolean val = (Boolean)row[col.Index];
                if (val)
                {
                    // The time table objects come from the project, so the task switches to one of
                    // the project's two shared tables.
                    SymeRix.ProjectController.ChangeTimeTable(project, task, project.SevenDayTimeTable);
                }
                else
                {
                    SymeRix.ProjectController.ChangeTimeTable(project, task, project.FiveDayTimeTable);
                }
                return true;
            }
            if (col.Name == "PCD")
            {
                // The percentage arrives as Decimal and is scaled back to a fraction. For example,
                // 46 becomes 0.46.
                Decimal val = (Decimal) row[col.Index];
                Double d = Convert.ToDouble(val);
                d = d / 100;
                SymeRix.ProjectController.ChangeDurationPercentComplete(project, task, d);
                return true;
            }
            if (col.Name == "D")
            {
                // Text is parsed as a duration, then related to the task's working time. If the
                // result is null, nothing changes, but the edit still counts as handled.
                Duration d = Duration.ParseDisplayString((String)row[col.Index]);
                // The parsed duration is passed through the task's time table. The null test after
                // this handles both a failed parse and a null result here.
                d = task.TimeTable.RelativeToWorking(d);
                if (d != null)
                {
                    // Only a non-null result reaches the controller, so an unusable entry leaves
                    // the task as it was.
                    SymeRix.ProjectController.ChangeDuration(project, task, d);
                }
                return true;
            }
            if (col.Name == "DE")
            {
                // DE, DA and DR repeat the D steps and differ only in the controller method
                // called.
                Duration d = Duration.ParseDisplayString((String)row[col.Index]);
                d = task.TimeTable.RelativeToWorking(d);
                if (d != null)
                {
                    SymeRix.ProjectController.ChangeDurationEstimate(project, task, d);
                }
                return true;
            }
            if (col.Name == "DA")
            {
                Duration d = Duration.ParseDisplayString((String)row[col.Index]);
                d = task.TimeTable.RelativeToWorking(d);
                if (d != null)
                {
                    SymeRix.ProjectController.ChangeDurationActual(project, task, d);
                }
                return true;
            }
            if (col.Name == "DR")
            {
                Duration d = Duration.ParseDisplayString((String)row[col.Index]);
                d = task.TimeTable.RelativeToWorking(d);
                if (d != null)
                {
                    SymeRix.ProjectController.ChangeDurationRemaining(project, task, d);
                }
                return true;
            }
            if (col.Name == "W")
            {
                // The four work columns repeat the same parse, relate and null-check steps as the
                // duration columns.
                Duration d = Duration.ParseDisplayString((String)row[col.Index]);
                d = task.TimeTable.RelativeToWorking(d);
                if (d != null)
                {
                    SymeRix.ProjectController.ChangeWork(project, task, d);
                }
                return true;
            }
            if (col.Name == "WE")
            {
                Duration d = Duration.ParseDisplayString((String)row[col.Index]);
                d = task.TimeTable.RelativeToWorking(d);
                if (d != null)
                {
                    SymeRix.ProjectController.ChangeWorkEstimate(project, task, d);
                }
                return true;
            }
            if (col.Name == "WA")
            {
                Duration d = Duration.ParseDisplayString((String)row[col.Index]);
                d = task.TimeTable.RelativeToWorking(d);
                if (d != null)
                {
                    SymeRix.ProjectController.ChangeWorkActual(project, task, d);
                }
                return true;
            }
            if (col.Name == "WR")
            {
                Duration d = Duration.ParseDisplayString((String)row[col.Index]);
                d = task.TimeTable.RelativeToWorking(d);
                if (d != null)
                {
                    SymeRix.ProjectController.ChangeWorkRemaining(project, task, d);
                }
                return true;
            }
            // Accepted as handled without changing the task.
            if (col.Name == "MyW")
                return true;
            if (col.Name == "MyWE")
            {
                // Unlike the work columns above, this duration is stored as parsed, without
                // relating it to the working time.
                Duration d = Duration.ParseDisplayString((String)row[col.Index]);
                // MyWE and MyWA are assigned inside named transactions even when the parse gives
                // null, since no null test is made.
                project.OpenTransaction("CellEditToTask_MyWE");
                task.MyWorkEstimate=d;
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "MyWA")
            {
                Duration d = Duration.ParseDisplayString((String)row[col.Index]);
                project.OpenTransaction("CellEditToTask_MyWA");
                task.MyWorkActual=d;
                project.CommitTransaction();
                return true;
            }
            // M is not written by ProjectTaskToGridRow, but an edit to it is still applied here.
            if (col.Name == "M")
            {
                project.OpenTransaction("CellEditToTask_M");
                // A null cell is coalesced to false before the unboxing cast, so clearing the cell
                // turns the milestone off.
                task.IsMilestone=(Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N")
            {
                project.OpenTransaction("CellEditToTask_N");
                // A (String) cast of null gives null, so a cleared notes cell stores null on the
                // task.
                task.Notes=(String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "WBS")
            {
                project.OpenTransaction("CellEditToTask_WBS");
                // WBS is handled like notes: the cell is cast to String and assigned inside its
                // own transaction.
                task.WBS=(String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            // Each text column has its own branch and transaction name. The thirty blocks differ
            // only in the field assigned.
            if (col.Name == "T1")
            {
                project.OpenTransaction("CellEditToTask_T1");
                // A cleared text cell stores null, and a non-string value makes the cast throw.
                task.Text1 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T2")
            {
                project.OpenTransaction("CellEditToTask_T2");
                task.Text2 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T3")
            {
                project.OpenTransaction("CellEditToTask_T3");
                task.Text3 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T4")
            {
                project.OpenTransaction("CellEditToTask_T4");
                task.Text4 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T5")
            {
                project.OpenTransaction("CellEditToTask_T5");
                task.Text5 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T6")
            {
                project.OpenTransaction("CellEditToTask_T6");
                task.Text6 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T7")
            {
                project.OpenTransaction("CellEditToTask_T7");
                task.Text7 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T8")
            {
                project.OpenTransaction("CellEditToTask_T8");
                task.Text8 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T9")
            {
                project.OpenTransaction("CellEditToTask_T9");
                task.Text9 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T10")
            {
                project.OpenTransaction("CellEditToTask_T10");
                task.Text10 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T11")
            {
                project.OpenTransaction("CellEditToTask_T11");
                task.Text11 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T12")
            {
                project.OpenTransaction("CellEditToTask_T12");
                task.Text12 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T13")
            {
                project.OpenTransaction("CellEditToTask_T13");
                task.Text13 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T14")
            {
                project.OpenTransaction("CellEditToTask_T14");
                task.Text14 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T15")
            {
                project.OpenTransaction("CellEditToTask_T15");
                task.Text15 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T16")
            {
                project.OpenTransaction("CellEditToTask_T16");
                task.Text16 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T17")
            {
                project.OpenTransaction("CellEditToTask_T17");
                task.Text17 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T18")
            {
                project.OpenTransaction("CellEditToTask_T18");
                task.Text18 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T19")
            {
                project.OpenTransaction("CellEditToTask_T19");
                task.Text19 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T20")
            {
                project.OpenTransaction("CellEditToTask_T20");
                task.Text20 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T21")
            {
                project.OpenTransaction("CellEditToTask_T21");
                task.Text21 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T22")
            {
                project.OpenTransaction("CellEditToTask_T22");
                task.Text22 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T23")
            {
                project.OpenTransaction("CellEditToTask_T23");
                task.Text23 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T24")
            {
                project.OpenTransaction("CellEditToTask_T24");
                task.Text24 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T25")
            {
                project.OpenTransaction("CellEditToTask_T25");
                task.Text25 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T26")
            {
                project.OpenTransaction("CellEditToTask_T26");
                task.Text26 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T27")
            {
                project.OpenTransaction("CellEditToTask_T27");
                task.Text27 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T28")
            {
                project.OpenTransaction("CellEditToTask_T28");
                task.Text28 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T29")
            {
                project.OpenTransaction("CellEditToTask_T29");
                task.Text29 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "T30")
            {
                project.OpenTransaction("CellEditToTask_T30");
                task.Text30 = (String)row[col.Index];
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N1")
            {
                project.OpenTransaction("CellEditToTask_N1");
                // Number cells must hold a boxed Double, matching the type given by GetDataType,
                // or null for a cleared cell, which counts as 0. Any other boxed type makes the
                // cast throw.
                task.Number1 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N2")
            {
                project.OpenTransaction("CellEditToTask_N2");
                // The remaining number columns repeat N1's null-to-zero rule, each in its own
                // transaction.
                task.Number2 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N3")
            {
                project.OpenTransaction("CellEditToTask_N3");
                task.Number3 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N4")
            {
                project.OpenTransaction("CellEditToTask_N4");
                task.Number4 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N5")
            {
                project.OpenTransaction("CellEditToTask_N5");
                task.Number5 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N6")
            {
                project.OpenTransaction("CellEditToTask_N6");
                task.Number6 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N7")
            {
                project.OpenTransaction("CellEditToTask_N7");
                task.Number7 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N8")
            {
                project.OpenTransaction("CellEditToTask_N8");
                task.Number8 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N9")
            {
                project.OpenTransaction("CellEditToTask_N9");
                task.Number9 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N10")
            {
                project.OpenTransaction("CellEditToTask_N10");
                task.Number10 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N11")
            {
                project.OpenTransaction("CellEditToTask_N11");
                task.Number11 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N12")
            {
                project.OpenTransaction("CellEditToTask_N12");
                task.Number12 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N13")
            {
                project.OpenTransaction("CellEditToTask_N13");
                task.Number13 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N14")
            {
                project.OpenTransaction("CellEditToTask_N14");
                task.Number14 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N15")
            {
                project.OpenTransaction("CellEditToTask_N15");
                task.Number15 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N16")
            {
                project.OpenTransaction("CellEditToTask_N16");
                task.Number16 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N17")
            {
                project.OpenTransaction("CellEditToTask_N17");
                task.Number17 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N18")
            {
                project.OpenTransaction("CellEditToTask_N18");
                task.Number18 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N19")
            {
                project.OpenTransaction("CellEditToTask_N19");
                task.Number19 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "N20")
            {
                project.OpenTransaction("CellEditToTask_N20");
                task.Number20 = (Double)(row[col.Index] ?? 0d);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "C")
            {
                // Cost cells are cast to Double, and each change goes through a controller method
                // rather than a raw transaction.
                SymeRix.ProjectController.ChangeCost(project, task, (Double)row[col.Index]);
                return true;
            }
            // CR goes to the task-level resource cost controller method here. In
            // CellEditToResource the same column name changes an assignment instead.
            if (col.Name == "CR")
            {
                SymeRix.ProjectController.ChangeCostResource(project, task, (Double)row[col.Index]);
                return true;
            }
            // C1..C10 each map to a numbered controller method, and each cell must hold a boxed
            // Double. A null cell throws, since there is no coalescing here.
            if (col.Name == "C1")
            {
                SymeRix.ProjectController.ChangeCost1(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C2")
            {
                SymeRix.ProjectController.ChangeCost2(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C3")
            {
                SymeRix.ProjectController.ChangeCost3(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C4")
            {
                SymeRix.ProjectController.ChangeCost4(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C5")
            {
                SymeRix.ProjectController.ChangeCost5(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C6")
            {
                SymeRix.ProjectController.ChangeCost6(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C7")
            {
                SymeRix.ProjectController.ChangeCost7(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C8")
            {
                SymeRix.ProjectController.ChangeCost8(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C9")
            {
                SymeRix.ProjectController.ChangeCost9(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C10")
            {
                SymeRix.ProjectController.ChangeCost10(project, task, (Double)row[col.Index]);
                return true;
            }
            // CE and CRE (below) mirror C and CR for the estimate, and CA and CRA do the same for
            // the actual.
            if (col.Name == "CE")
            {
                SymeRix.ProjectController.ChangeCostEstimate(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CRE")
            {
                SymeRix.ProjectController.ChangeCostResourceEstimate(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE1")
            {
                SymeRix.ProjectController.ChangeCostEstimate1(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE2")
            {
                SymeRix.ProjectController.ChangeCostEstimate2(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE3")
            {
                SymeRix.ProjectController.ChangeCostEstimate3(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE4")
            {
                SymeRix.ProjectController.ChangeCostEstimate4(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE5")
            {
                SymeRix.ProjectController.ChangeCostEstimate5(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE6")
            {
                SymeRix.ProjectController.ChangeCostEstimate6(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE7")
            {
                SymeRix.ProjectController.ChangeCostEstimate7(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE8")
            {
                SymeRix.ProjectController.ChangeCostEstimate8(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE9")
            {
                SymeRix.ProjectController.ChangeCostEstimate9(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE10")
            {
                SymeRix.ProjectController.ChangeCostEstimate10(project, task, (Double)row[col.Index]);
                return true;
            }
            // The actual-cost block ends with CA10. CV and the numbered variance columns have no
            // branch and fall through to false.
            if (col.Name == "CA")
            {
                SymeRix.ProjectController.ChangeCostActual(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CRA")
            {
                SymeRix.ProjectController.ChangeCostResourceActual(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA1")
            {
                SymeRix.ProjectController.ChangeCostActual1(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA2")
            {
                SymeRix.ProjectController.ChangeCostActual2(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA3")
            {
                SymeRix.ProjectController.ChangeCostActual3(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA4")
            {
                SymeRix.ProjectController.ChangeCostActual4(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA5")
            {
                SymeRix.ProjectController.ChangeCostActual5(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA6")
            {
                SymeRix.ProjectController.ChangeCostActual6(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA7")
            {
                SymeRix.ProjectController.ChangeCostActual7(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA8")
            {
                SymeRix.ProjectController.ChangeCostActual8(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA9")
            {
                SymeRix.ProjectController.ChangeCostActual9(project, task, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA10")
            {
                SymeRix.ProjectController.ChangeCostActual10(project, task, (Double)row[col.Index]);
                return true;
            }
            // DT1..DT10 are each converted with isoDateTimeFromCell, so a cleared date cell throws
            // instead of clearing the field.
            if (col.Name == "DT1")
            {
                project.OpenTransaction("CellEditToTask_DT1");
                task.Date1 = isoDateTimeFromCell(row, col);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "DT2")
            {
                project.OpenTransaction("CellEditToTask_DT2");
                task.Date2 = isoDateTimeFromCell(row, col);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "DT3")
            {
                project.OpenTransaction("CellEditToTask_DT3");
                task.Date3 = isoDateTimeFromCell(row, col);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "DT4")
            {
                project.OpenTransaction("CellEditToTask_DT4");
                task.Date4 = isoDateTimeFromCell(row, col);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "DT5")
            {
                project.OpenTransaction("CellEditToTask_DT5");
                task.Date5 = isoDateTimeFromCell(row, col);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "DT6")
            {
                project.OpenTransaction("CellEditToTask_DT6");
                task.Date6 = isoDateTimeFromCell(row, col);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "DT7")
            {
                project.OpenTransaction("CellEditToTask_DT7");
                task.Date7 = isoDateTimeFromCell(row, col);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "DT8")
            {
                project.OpenTransaction("CellEditToTask_DT8");
                task.Date8 = isoDateTimeFromCell(row, col);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "DT9")
            {
                project.OpenTransaction("CellEditToTask_DT9");
                task.Date9 = isoDateTimeFromCell(row, col);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "DT10")
            {
                project.OpenTransaction("CellEditToTask_DT10");
                task.Date10 = isoDateTimeFromCell(row, col);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F1")
            {
                project.OpenTransaction("CellEditToTask_F1");
                // F1..F20 treat a null cell as false, like M, so clearing a flag cell turns it
                // off.
                task.Flag1 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F2")
            {
                project.OpenTransaction("CellEditToTask_F2");
                task.Flag2 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F3")
            {
                project.OpenTransaction("CellEditToTask_F3");
                task.Flag3 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F4")
            {
                project.OpenTransaction("CellEditToTask_F4");
                task.Flag4 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F5")
            {
                project.OpenTransaction("CellEditToTask_F5");
                task.Flag5 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F6")
            {
                project.OpenTransaction("CellEditToTask_F6");
                task.Flag6 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F7")
            {
                project.OpenTransaction("CellEditToTask_F7");
                task.Flag7 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F8")
            {
                project.OpenTransaction("CellEditToTask_F8");
                task.Flag8 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F9")
            {
                project.OpenTransaction("CellEditToTask_F9");
                task.Flag9 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F10")
            {
                project.OpenTransaction("CellEditToTask_F10");
                task.Flag10 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F11")
            {
                project.OpenTransaction("CellEditToTask_F11");
                task.Flag11 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F12")
            {
                project.OpenTransaction("CellEditToTask_F12");
                task.Flag12 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F13")
            {
                project.OpenTransaction("CellEditToTask_F13");
                task.Flag13 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F14")
            {
                project.OpenTransaction("CellEditToTask_F14");
                task.Flag14 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F15")
            {
                project.OpenTransaction("CellEditToTask_F15");
                task.Flag15 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F16")
            {
                project.OpenTransaction("CellEditToTask_F16");
                task.Flag16 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F17")
            {
                project.OpenTransaction("CellEditToTask_F17");
                task.Flag17 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F18")
            {
                project.OpenTransaction("CellEditToTask_F18");
                task.Flag18 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F19")
            {
                project.OpenTransaction("CellEditToTask_F19");
                task.Flag19 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            if (col.Name == "F20")
            {
                project.OpenTransaction("CellEditToTask_F20");
                task.Flag20 = (Boolean)(row[col.Index] ?? false);
                project.CommitTransaction();
                return true;
            }
            // Reached by any name with no branch above, including columns ProjectTaskToGridRow
            // writes such as U, ID, St, A, AD, DSV, DFV, DV, WV, PCW and CV.
            return false;
        }

        /// <summary>
        /// Writes one edited cell of the resource grid to the resource or its assignment. Return
        /// values follow the same rules as CellEditToTask.
        /// </summary>
        public static Boolean CellEditToResource(
            C1FlexGrid grid,
            Row row,
            Column col,
            Project project,
            Task task,
            Resource resource,
            Link assignment)
        {
            // The null check must come before the log line, which reads row.Index and col.Name.
            if ((row == null) || (col == null))
            {
                return false;
            }
            Logger.Log(String.Format("CellEditToResource  Row: {0} Column: {1} Value: {2}", row.Index, col.Name, row[col.Index]));
            if (col.Name == "DN")
            {
                // The resource's display name changes through the controller. A null cell throws
                // when ToString is called on it.
                SymeRix.ProjectController.ChangeDisplayName(project, resource, row[col.Index].ToString());
                return true;
            }
            if (col.Name == "Initials")
            {
                // Initials are cast with (String), so a cleared cell passes null to the
                // controller, whereas CellEditToMember uses ToString.
                SymeRix.ProjectController.ChangeInitials(project, resource, (String)row[col.Index]);
                return true;
            }
            if (col.Name == "AD")
            {
                // A checked box assigns the resource using its own hourly rate and effort. A
                // cleared box removes the assignment.
                Boolean ad = (Boolean)row[col.Index];
                if (ad)
                {
                    // Assigning uses task.ID and resource.ID with the resource's current
                    // HourlyRate and Effort as the starting values for the new assignment.
                    SymeRix.ProjectController.AssignResource(
                                project,
                                task.ID,
                                resource.ID,
                                resource.HourlyRate,
                                resource.Effort);
                }
                else
                {
                    // Unassigning needs only the two IDs, so the assignment parameter is not used
                    // in this branch.
                    SymeRix.ProjectController.UnassignResource(project, task.ID, resource.ID);
                }
                return true;
            }
            if (col.Name == "E")
            {
                // Effort is entered as display text and parsed before it is applied to this task's
                // use of the resource.
                Double effort = UIUtilities.ParseEffortDisplayString((String)row[col.Index]);
                // This overload takes the task as well as the resource. CellEditToMember calls a
                // three-argument form without a task.
                SymeRix.ProjectController.ChangeLevelOfEffort(
                    project,
                    resource,
                    task,
                    effort);
                return true;
            }
            if (col.Name == "Rate")
            {
                // The rate changes on the assignment, with the resource passed alongside. The
                // resource's own rate is changed only through CellEditToMember.
                SymeRix.ProjectController.ChangeAssignmentHourlyRate(project, resource, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CR")
            {
                // CR, CRE and CRA change costs on the assignment link, not on the task as
                // CellEditToTask does for the same names.
                SymeRix.ProjectController.ChangeAssignmentCost(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CRE")
            {
                SymeRix.ProjectController.ChangeAssignmentCostEstimate(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CRA")
            {
                SymeRix.ProjectController.ChangeAssignmentCostActual(project, assignment, (Double)row[col.Index]);
                return true;
            }
            // Accepted as handled with no change.
            if (col.Name == "CRR")
            {
                return true;
            }
            if (col.Name == "W")
            {
                Duration d = Duration.ParseDisplayString((String)row[col.Index]);
                // Work is related to the task's time table, not to the resource's, before it is
                // applied to the assignment.
                d = task.TimeTable.RelativeToWorking(d);
                if (d != null)
                {
                    // The assignment overload of ChangeWork is used here, where CellEditToTask
                    // passes the task.
                    SymeRix.ProjectController.ChangeWork(project, assignment, d);
                }
                return true;
            }
            if (col.Name == "WE")
            {
                // WE, WA and WR (below) repeat the W steps against the assignment.
                Duration d = Duration.ParseDisplayString((String)row[col.Index]);
                d = task.TimeTable.RelativeToWorking(d);
                if (d != null)
                {
                    SymeRix.ProjectController.ChangeWorkEstimate(project, assignment, d);
                }
                return true;
            }
            if (col.Name == "WA")
            {
                Duration d = Duration.ParseDisplayString((String)row[col.Index]);
                d = task.TimeTable.RelativeToWorking(d);
                if (d != null)
                {
                    SymeRix.ProjectController.ChangeWorkActual(project, assignment, d);
                }
                return true;
            }
            if (col.Name == "WR")
            {
                Duration d = Duration.ParseDisplayString((String)row[col.Index]);
                d = task.TimeTable.RelativeToWorking(d);
                if (d != null)
                {
                    SymeRix.ProjectController.ChangeWorkRemaining(project, assignment, d);
                }
                return true;
            }
            // The numbered cost columns here change the assignment's fields, and each cell must
            // hold a boxed Double.
            if (col.Name == "C1")
            {
                SymeRix.ProjectController.ChangeAssignmentCost1(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C2")
            {
                SymeRix.ProjectController.ChangeAssignmentCost2(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C3")
            {
                SymeRix.ProjectController.ChangeAssignmentCost3(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C4")
            {
                SymeRix.ProjectController.ChangeAssignmentCost4(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C5")
            {
                SymeRix.ProjectController.ChangeAssignmentCost5(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C6")
            {
                SymeRix.ProjectController.ChangeAssignmentCost6(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C7")
            {
                SymeRix.ProjectController.ChangeAssignmentCost7(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C8")
            {
                SymeRix.ProjectController.ChangeAssignmentCost8(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C9")
            {
                SymeRix.ProjectController.ChangeAssignmentCost9(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "C10")
            {
                SymeRix.ProjectController.ChangeAssignmentCost10(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE1")
            {
                // The estimate block mirrors the cost block, with one assignment controller method
                // per number.
                SymeRix.ProjectController.ChangeAssignmentCostEstimate1(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE2")
            {
                SymeRix.ProjectController.ChangeAssignmentCostEstimate2(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE3")
            {
                SymeRix.ProjectController.ChangeAssignmentCostEstimate3(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE4")
            {
                SymeRix.ProjectController.ChangeAssignmentCostEstimate4(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE5")
            {
                SymeRix.ProjectController.ChangeAssignmentCostEstimate5(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE6")
            {
                SymeRix.ProjectController.ChangeAssignmentCostEstimate6(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE7")
            {
                SymeRix.ProjectController.ChangeAssignmentCostEstimate7(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE8")
            {
                SymeRix.ProjectController.ChangeAssignmentCostEstimate8(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE9")
            {
                SymeRix.ProjectController.ChangeAssignmentCostEstimate9(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CE10")
            {
                SymeRix.ProjectController.ChangeAssignmentCostEstimate10(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA1")
            {
                // The actual block mirrors the estimate block, with one assignment controller
                // method per number.
                SymeRix.ProjectController.ChangeAssignmentCostActual1(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA2")
            {
                SymeRix.ProjectController.ChangeAssignmentCostActual2(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA3")
            {
                SymeRix.ProjectController.ChangeAssignmentCostActual3(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA4")
            {
                SymeRix.ProjectController.ChangeAssignmentCostActual4(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA5")
            {
                SymeRix.ProjectController.ChangeAssignmentCostActual5(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA6")
            {
                SymeRix.ProjectController.ChangeAssignmentCostActual6(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA7")
            {
                SymeRix.ProjectController.ChangeAssignmentCostActual7(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA8")
            {
                SymeRix.ProjectController.ChangeAssignmentCostActual8(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA9")
            {
                SymeRix.ProjectController.ChangeAssignmentCostActual9(project, assignment, (Double)row[col.Index]);
                return true;
            }
            if (col.Name == "CA10")
            {
                SymeRix.ProjectController.ChangeAssignmentCostActual10(project, assignment, (Double)row[col.Index]);
                return true;
            }
            // Any other name returns false, including W-type columns such as WV and the numbered
            // variance columns.
            return false;
        }

        /// <summary>
        /// Writes one edited cell to a team member and to the matching project resource. The member
        /// may be null, and then only the resource changes. Returns false for a null row or column
        /// and for any unhandled column.
        /// </summary>
        public static Boolean CellEditToMember(C1FlexGrid grid, Row row, Column col, Project project, Channel channel, Resource resource, Member member)
        {
            if ((row == null) || (col == null))
            {
                return false;
            }
            // Logged before any change, so each edit attempt leaves a line with the raw value.
            Logger.Log(String.Format("CellEditToMember  Row: {0} Column: {1} Value: {2}", row.Index, col.Name, row[col.Index]));
            if (col.Name == "DN")
            {
                // The member, when present, is updated before the resource.
                if (null != member)
                {
                    // The member is changed through the channel, and the project resource is
                    // changed below in the same call.
                    TDINETMemberModel.MembersController.ChangeDisplayName(channel, member, row[col.Index].ToString());
                }
                // The resource is updated whether or not a member was passed.
                SymeRix.ProjectController.ChangeDisplayName(project, resource, row[col.Index].ToString());
                return true;
            }
            if (col.Name == "Initials")
            {
                if (null != member)
                {
                    TDINETMemberModel.MembersController.ChangeInitials(channel, member, row[col.Index].ToString());
                }
                // Both updates use ToString, so a null cell throws at the first call that is
                // reached.
                SymeRix.ProjectController.ChangeInitials(project, resource, row[col.Index].ToString());
                return true;
            }
            if (col.Name == "E")
            {
                // The effort is parsed once and the same value goes to both the member and the
                // resource.
                Double effort = UIUtilities.ParseEffortDisplayString((String)row[col.Index]);
                if (null != member)
                {
                    TDINETMemberModel.MembersController.ChangeLevelOfEffort(
                        channel, member, effort);
                }
                SymeRix.ProjectController.ChangeLevelOfEffort(
                        project,
                        resource,
                        effort);
                return true;
            }
            if (col.Name == "Rate")
            {
                if (null != member)
                {
                    // The cell is unboxed separately for the member and for the resource, and each
                    // cast needs a boxed Double.
                    TDINETMemberModel.MembersController.ChangeHourlyRate(
                        channel,
                        member,
                        (Double)row[col.Index]);
                }
                SymeRix.ProjectController.ChangeHourlyRate(
                        project,
                        resource,
                        (Double)row[col.Index]);
                return true;
            }
            // Columns that ChangeEditableMemberColumns unlocks but that have no branch here, such
            // as Email, AutoNotify and Role, return false.
            return false;
        }

        #endregion
    }
}
