using SymeRix;
using DorveNex;

namespace WelsaVio.Common.Palette;

/// <summary>
/// Wrapper class wraps ProjectTimeSheet with IPaintable so it can be 
/// painted by the timeline control.  It does this by holding
/// copies of the original project timesheet's blocks that are further
/// wrapped in a PaintableBlock class.
/// </summary>
public class PaintableTimeSheet: Paintable
{
	/// <summary>
	/// Kept only to supply the display name; the base receives the sheet's ID.
	/// </summary>
	private TimeSheet m_timeSheet;

	public override string DisplayName
	{
		get => m_timeSheet.DisplayName;
	}

	/// <summary>
	/// The timesheet must not be null, since its ID is read before the base constructor runs.
	/// </summary>
	public PaintableTimeSheet(IWorkspace Workspace, Project project, TimeSheet timeSheet)
      : base(Workspace, project, timeSheet.ID)
	{
		m_timeSheet = timeSheet;
	}
}
