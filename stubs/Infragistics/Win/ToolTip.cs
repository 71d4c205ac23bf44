// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// A tool tip that a caller places and hides itself, over the control it was made for.
	/// </summary>
	public class ToolTip
	{
		private readonly Control mControl;
		private readonly System.Windows.Forms.ToolTip mTip = new System.Windows.Forms.ToolTip();

		public ToolTip(Control control)
		{
			mControl = control;
		}

		public bool DisplayShadow { get; set; }

		public string ToolTipText { get; set; }

		/// <summary>
		/// Shows the text at a point in screen coordinates. Without autoHide the tip stays until
		/// Hide is called.
		/// </summary>
		public void Show(Point location, bool autoHide)
		{
			Point p = mControl.PointToClient(location);
			if (autoHide)
				mTip.Show(ToolTipText ?? "", mControl, p, mTip.AutoPopDelay);
			else
				mTip.Show(ToolTipText ?? "", mControl, p);
		}

		public void Hide()
		{
			mTip.Hide(mControl);
		}
	}
}
