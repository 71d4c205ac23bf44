// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The strip along one edge of a form that holds the toolbars docked there; it docks to
	/// that edge and grows to fit them.
	/// </summary>
	public class UltraToolbarsDockArea : Control
	{
		private DockedPosition mDockedPosition;
		private UltraToolbarsManager mToolbarsManager;

		public DockedPosition DockedPosition
		{
			get { return mDockedPosition; }
			set
			{
				mDockedPosition = value;
				switch (value)
				{
					case DockedPosition.Bottom:
						Dock = DockStyle.Bottom;
						break;
					case DockedPosition.Left:
						Dock = DockStyle.Left;
						break;
					case DockedPosition.Right:
						Dock = DockStyle.Right;
						break;
					default:
						Dock = DockStyle.Top;
						break;
				}
			}
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get { return mToolbarsManager; }
			set
			{
				mToolbarsManager = value;
				if (value != null)
					value.AddDockArea(this);
			}
		}
	}
}
