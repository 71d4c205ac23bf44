// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A combo box tool. A change of Text, typed, picked from the list or set by the program,
	/// raises ToolValueChanged.
	/// </summary>
	public class ComboBoxTool : ToolBase
	{
		private string mText = "";

		public ComboBoxTool(string key) : base(key)
		{
		}

		public DropDownStyle DropDownStyle { get; set; }

		public ValueList ValueList { get; set; }

		public string Text
		{
			get { return mText; }
			set
			{
				if (value == null)
					value = "";
				if (mText == value)
					return;
				mText = value;
				OnChanged();
				if (Manager != null)
					Manager.RaiseToolValueChanged(this);
			}
		}
	}
}
