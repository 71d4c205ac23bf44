// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A tool of a toolbars manager, known by its key.
	/// </summary>
	public abstract class ToolBase
	{
		private readonly string mKey;
		private readonly SharedProps mSharedProps;
		private readonly InstanceProps mInstanceProps = new InstanceProps();

		protected ToolBase(string key)
		{
			mKey = key;
			mSharedProps = new SharedProps(this);
		}

		public string Key
		{
			get { return mKey; }
		}

		/// <summary>
		/// What all placements of the tool share.
		/// </summary>
		public SharedProps SharedProps
		{
			get { return mSharedProps; }
		}

		/// <summary>
		/// What belongs to this placement alone.
		/// </summary>
		public InstanceProps InstanceProps
		{
			get { return mInstanceProps; }
		}

		/// <summary>
		/// The manager whose root tool this is; null for a placement on a toolbar or menu.
		/// </summary>
		internal UltraToolbarsManager Manager { get; set; }

		/// <summary>
		/// Shows a change of the tool's state on all its placements.
		/// </summary>
		internal void OnChanged()
		{
			if (Manager != null)
				Manager.RefreshTool(this);
		}
	}
}
