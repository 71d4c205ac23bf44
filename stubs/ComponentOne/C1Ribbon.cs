// Stand-in for ComponentOne C1Ribbon's status bar (namespace C1.Win.C1Ribbon): a Windows Forms
// StatusStrip with labels, progress bars and buttons in a left and a right pane; not the
// vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Ribbon
{
	/// <summary>
	/// A status bar; items in LeftPaneItems sit on the left, RightPaneItems on the right.
	/// </summary>
	public class C1StatusBar : StatusStrip, ISupportInitialize
	{
		private readonly ToolStripStatusLabel mSpring;
		private readonly RibbonItemCollection mLeftPaneItems;
		private readonly RibbonItemCollection mRightPaneItems;

		public C1StatusBar()
		{
			mSpring = new ToolStripStatusLabel();
			mSpring.Spring = true;
			Items.Add(mSpring);
			mLeftPaneItems = new RibbonItemCollection(this, true);
			mRightPaneItems = new RibbonItemCollection(this, false);
		}

		public RibbonItemCollection LeftPaneItems
		{
			get { return mLeftPaneItems; }
		}

		public RibbonItemCollection RightPaneItems
		{
			get { return mRightPaneItems; }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal void AddItem(RibbonItem item, bool left)
		{
			if (left)
			{
				Items.Insert(Items.IndexOf(mSpring), item.StripItem);
			}
			else
			{
				Items.Add(item.StripItem);
			}
		}
	}

	public class RibbonItemCollection
	{
		private readonly C1StatusBar mOwner;
		private readonly bool mLeft;

		internal RibbonItemCollection(C1StatusBar owner, bool left)
		{
			mOwner = owner;
			mLeft = left;
		}

		public void Add(RibbonItem item)
		{
			mOwner.AddItem(item, mLeft);
		}
	}

	/// <summary>
	/// An item of a status bar pane.
	/// </summary>
	public abstract class RibbonItem : Component
	{
		internal abstract ToolStripItem StripItem { get; }

		public string ID { get; set; }

		public string Text
		{
			get { return StripItem.Text; }
			set { StripItem.Text = value; }
		}
	}

	public class RibbonLabel : RibbonItem
	{
		private readonly ToolStripStatusLabel mLabel = new ToolStripStatusLabel();

		internal override ToolStripItem StripItem
		{
			get { return mLabel; }
		}
	}

	public class RibbonButton : RibbonItem
	{
		private readonly ToolStripButton mButton = new ToolStripButton();

		public event EventHandler Click;

		public RibbonButton()
		{
			mButton.Click += delegate
			{
				if (Click != null)
				{
					Click(this, EventArgs.Empty);
				}
			};
		}

		public Image SmallImage
		{
			get { return mButton.Image; }
			set { mButton.Image = value; }
		}

		internal override ToolStripItem StripItem
		{
			get { return mButton; }
		}
	}

	/// <summary>
	/// A progress bar; Value is kept within 0..Maximum.
	/// </summary>
	public class RibbonProgressBar : RibbonItem
	{
		private readonly ToolStripProgressBar mBar = new ToolStripProgressBar();

		public int Maximum
		{
			get { return mBar.Maximum; }
			set { mBar.Maximum = Math.Max(value, mBar.Minimum); }
		}

		public int Value
		{
			get { return mBar.Value; }
			set { mBar.Value = Math.Max(mBar.Minimum, Math.Min(value, mBar.Maximum)); }
		}

		public int Width
		{
			get { return mBar.Width; }
			set { mBar.Width = value; }
		}

		internal override ToolStripItem StripItem
		{
			get { return mBar; }
		}
	}
}
