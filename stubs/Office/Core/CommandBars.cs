// Stand-in for the Office command bars (namespace Microsoft.Office.Core) reached from the Microsoft
// Project stand-in: named bars holding controls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
	/// <summary>
	/// The host's bars by name; asking for a bar it has not throws.
	/// </summary>
	public class CommandBars
	{
		private readonly Dictionary<string, CommandBar> mBars = new Dictionary<string, CommandBar>();

		internal CommandBars(params string[] names)
		{
			foreach (string name in names)
			{
				mBars[name] = new CommandBar();
			}
		}

		public CommandBar this[object Index]
		{
			get { return mBars[Convert.ToString(Index)]; }
		}
	}

	public class CommandBar
	{
		private readonly CommandBarControls mControls = new CommandBarControls();

		public CommandBarControls Controls
		{
			get { return mControls; }
		}
	}

	/// <summary>
	/// Controls in order; asking for a caption that none has throws.
	/// </summary>
	public class CommandBarControls : IEnumerable
	{
		private readonly List<CommandBarControl> mControls = new List<CommandBarControl>();

		public CommandBarControl this[object Index]
		{
			get
			{
				foreach (CommandBarControl control in mControls)
				{
					if (control.Caption == Convert.ToString(Index))
					{
						return control;
					}
				}
				throw new ArgumentException("No control " + Index);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return mControls.GetEnumerator();
		}
	}

	public class CommandBarControl
	{
		public string Caption { get; internal set; }
	}

	public class CommandBarButton : CommandBarControl
	{
		public string Tag { get; set; }
	}

	public class CommandBarPopup : CommandBarControl
	{
		private readonly CommandBarControls mControls = new CommandBarControls();

		public CommandBarControls Controls
		{
			get { return mControls; }
		}
	}
}
