using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using MelmeVex;
using SymeRix;
using DorveNex;

namespace WelsaVio.Common.Palette;

/// <summary>
/// Wrapper for ProjectTimeTable that implements IPaintable.  It creates a PaintableBlock from
/// the ProjectTimeObj so the timeline control can paint the object.
/// </summary>
public class PaintableTimeTable: Paintable
{
	private static Bitmap m_bitmap = null;

	private TimeTable m_timeTable;

	private ArrayList m_paintableBlocks = [];

	private ISODateTime m_shiftStartRunner = new ISODateTime();

	private ISODateTime m_shiftFinishRunner = new ISODateTime();

	
	/// <summary>
	/// Loads the shared block bitmap once per type; every block of every time table paints with
	/// this same image.
	/// </summary>
	static PaintableTimeTable()
	{
        Assembly assembly = Assembly.GetExecutingAssembly();
        Stream s = assembly.GetManifestResourceStream(
          "WelsaVio.Common.Resources.11x11xTrueColorTaskBody.bmp");
        m_bitmap = Image.FromStream(s) as Bitmap;
	}

	public override string DisplayName
	{
		get => m_timeTable.DisplayName;
	}


	#region PaintableTimeTable Properties
	public Duration Shift1Start
	{
		get => m_timeTable.Shift1Start;
	}
	
	public Duration Shift1Finish
	{ 
		get => m_timeTable.Shift1Finish; 
	}

	public Duration  Shift2Start 
	{ 
		get => m_timeTable.Shift2Start; 
	}

	public Duration Shift2Finish 
	{ 
		get => m_timeTable.Shift2Finish; 
	}

	public ArrayList PaintableBlocks { get => m_paintableBlocks; }
	#endregion

	public PaintableTimeTable (IWorkspace Workspace, Project project, TimeTable timeTable)
      :base(Workspace, project, timeTable.ID)
	{
		m_timeTable = timeTable;
	}


	#region IPaintable Methods
	public bool IsWorkingDay(ISODateTime isodt)
	{
		return m_timeTable.IsWorkingDay(isodt);
	}


	/// <summary>
	/// Computes the Vertical Size of the object to draw.
	/// </summary>
	public override void ComputeVertical(int vTicket, int scale, int top, int height)
	{
		// Recomputes only when the ticket changes; a repeated ticket leaves every child block's
		// vertical layout as it is.
		if (m_verticalTicket != vTicket)
		{
			foreach (IPaintable p in m_paintableBlocks)
				p.ComputeVertical(vTicket, scale, top, height);
			m_verticalTicket = vTicket;
		}
	}


	/// <summary>
	/// Computes the horizontal aspects of the object to draw.  Also, creates 
	/// an internal ArrayList of block objects used to paint this block.
	/// These block objects are IPaintable objects wrapped around the internal
	/// TimeObjs blocks.
	/// </summary>
	public override void ComputeHorizontal(int hTicket, int minutesPerPixel, ISODateTime startView, ISODateTime stopView, int minutesInView)
	{
		// Same ticket means the block list and its horizontal layout are kept; pass a new ticket
		// to force a rebuild.
		if (m_horizontalTicket != hTicket)
		{
			_ = minutesInView / minutesPerPixel;

			m_shiftStartRunner.SetTo(startView);
			m_shiftStartRunner.SetToMidnight();
			m_shiftFinishRunner.SetTo(m_shiftStartRunner);
			// The list is rebuilt on every new ticket; earlier blocks are discarded rather than
			// merged.
			m_paintableBlocks = [];
			// Walks one calendar day per pass from the midnight of the view's start day until the
			// runner reaches stopView, so a view that begins mid-day still gets that day's shifts.
			while (m_shiftStartRunner < stopView)
			{
				// Non-working days add no blocks; a working day always adds two, one per shift.
				if (m_timeTable.IsWorkingDay(m_shiftStartRunner))
				{
					// Shift 1
					m_timeTable.SetToShift1Start(m_shiftStartRunner);
					m_timeTable.SetToShift1Finish(m_shiftFinishRunner);
					// The runners are reused each day, so each block is built from the runners'
					// values at this moment, before they are advanced.
					PaintableBlock pb = new(m_bitmap, m_shiftStartRunner, m_shiftFinishRunner);
					pb.ComputeHorizontal(hTicket, minutesPerPixel, startView, stopView, minutesInView);
					m_paintableBlocks.Add(pb);

					// Shift 2
					m_timeTable.SetToShift2Start(m_shiftStartRunner);
					m_timeTable.SetToShift2Finish(m_shiftFinishRunner);
					pb = new(m_bitmap, m_shiftStartRunner, m_shiftFinishRunner);
					pb.ComputeHorizontal(hTicket, minutesPerPixel, startView, stopView, minutesInView);
					m_paintableBlocks.Add(pb);
				}
				m_shiftStartRunner.AddDays(1);
				m_shiftFinishRunner.AddDays(1);
			}
			m_horizontalTicket = hTicket;
		}
	}

	#endregion
}
