// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Drawing;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A toolbar: the tools it shows and where it docks. Toolbars of one edge are ordered by
	/// row, then column.
	/// </summary>
	public class UltraToolbar
	{
		private readonly ToolbarSettings mSettings = new ToolbarSettings();
		private readonly ToolsCollection mTools = new ToolsCollection();
		private DockedPosition mDockedPosition = DockedPosition.Top;
		private bool mVisible = true;

		public UltraToolbar(string key)
		{
		}

		public int DockedColumn { get; set; }

		public DockedPosition DockedPosition
		{
			get { return mDockedPosition; }
			set { mDockedPosition = value; }
		}

		public int DockedRow { get; set; }

		public Size FloatingSize { get; set; }

		public bool IsMainMenuBar { get; set; }

		public ToolbarSettings Settings
		{
			get { return mSettings; }
		}

		public bool ShowInToolbarList { get; set; }

		public string Text { get; set; }

		public ToolsCollection Tools
		{
			get { return mTools; }
		}

		public bool Visible
		{
			get { return mVisible; }
			set { mVisible = value; }
		}
	}
}
