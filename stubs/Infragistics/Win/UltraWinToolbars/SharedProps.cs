// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Caption, image, shortcut and enabled state that all placements of a tool share.
	/// </summary>
	public class SharedProps
	{
		private readonly ToolBase mTool;
		private readonly AppearancesHolder mAppearancesSmall = new AppearancesHolder();
		private string mCaption;
		private bool mEnabled = true;

		internal SharedProps(ToolBase tool)
		{
			mTool = tool;
		}

		public AppearancesHolder AppearancesSmall
		{
			get { return mAppearancesSmall; }
		}

		public string Caption
		{
			get { return mCaption; }
			set
			{
				mCaption = value;
				mTool.OnChanged();
			}
		}

		/// <summary>
		/// Whether the tool shows image, caption or both; 0 leaves it to the toolbar.
		/// </summary>
		public ToolDisplayStyle DisplayStyle { get; set; }

		public bool Enabled
		{
			get { return mEnabled; }
			set
			{
				mEnabled = value;
				mTool.OnChanged();
			}
		}

		public int MergeOrder { get; set; }

		public int Priority { get; set; }

		/// <summary>
		/// Keys that click the tool while its form is active.
		/// </summary>
		public Shortcut Shortcut { get; set; }
	}
}
