// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Drawing;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A tool for picking a colour. Clicking it raises ToolClick; picking a colour from its
	/// drop-down changes SelectedColor and raises ToolValueChanged.
	/// </summary>
	public class PopupColorPickerTool : ToolBase
	{
		private Color mSelectedColor;

		public PopupColorPickerTool(string key) : base(key)
		{
		}

		public Color ReplaceableColor { get; set; }

		public Color SelectedColor
		{
			get { return mSelectedColor; }
			set
			{
				if (mSelectedColor == value)
					return;
				mSelectedColor = value;
				OnChanged();
				if (Manager != null)
					Manager.RaiseToolValueChanged(this);
			}
		}
	}
}
