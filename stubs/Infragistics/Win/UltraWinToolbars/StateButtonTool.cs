// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A button that stays checked or unchecked. A change of Checked raises ToolClick; in an
	/// option set, checking one member unchecks the others.
	/// </summary>
	public class StateButtonTool : ToolBase
	{
		private bool mChecked;

		public StateButtonTool(string key, string optionSetKey) : base(key)
		{
			OptionSetKey = optionSetKey;
		}

		public string OptionSetKey { get; set; }

		public bool Checked
		{
			get { return mChecked; }
			set
			{
				if (mChecked == value)
					return;
				mChecked = value;
				if (value && Manager != null && !string.IsNullOrEmpty(OptionSetKey))
					Manager.UncheckOptionSet(this);
				OnChanged();
				if (Manager != null)
					Manager.RaiseToolClick(this);
			}
		}

		/// <summary>
		/// Clears Checked without raising ToolClick, for the other members of an option set.
		/// </summary>
		internal void Uncheck()
		{
			mChecked = false;
			OnChanged();
		}
	}
}
