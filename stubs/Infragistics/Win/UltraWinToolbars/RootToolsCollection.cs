// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The tools of a toolbars manager, by key. A tool placed on a toolbar or menu stands for
	/// the tool here with the same key, which holds the state (checked, text, colour, caption)
	/// that all its placements share.
	/// </summary>
	public class RootToolsCollection
	{
		private readonly UltraToolbarsManager mManager;
		private readonly List<ToolBase> mTools = new List<ToolBase>();

		internal RootToolsCollection(UltraToolbarsManager manager)
		{
			mManager = manager;
		}

		public ToolBase this[string key]
		{
			get
			{
				ToolBase tool = Find(key);
				if (tool == null)
					throw new KeyNotFoundException("No tool has the key '" + key + "'.");
				return tool;
			}
		}

		public void AddRange(ToolBase[] tools)
		{
			foreach (ToolBase tool in tools)
			{
				tool.Manager = mManager;
				mTools.Add(tool);
			}
		}

		internal ToolBase Find(string key)
		{
			foreach (ToolBase tool in mTools)
			{
				if (tool.Key == key)
					return tool;
			}
			return null;
		}

		internal IEnumerable<ToolBase> Tools
		{
			get { return mTools; }
		}
	}
}
