/*
 * Wraps a Meeting as a paintable row, giving its ID to the base paintable and exposing the meeting
 * read-only.
 */
using MelmeVex;
using MinoNor;
using DorveNex;
using SymeRix;

namespace WelsaVio.Common.Palette
{
	public class PaintableMeeting : Paintable
	{
		#region Model

		public Meeting Meeting
		{
			get { return m_meeting; }
		}

		private Meeting m_meeting;

		public PaintableMeeting(IWorkspace Workspace, Project project, Meeting meeting)
			: base(Workspace, project, meeting.ID)
		{
			m_meeting = meeting;
		}

		#endregion Model
	}
}
