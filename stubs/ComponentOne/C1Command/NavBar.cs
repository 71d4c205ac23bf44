// Stand-in for ComponentOne C1Command's navigation bar (namespace C1.Win.C1Command): panels
// stacked behind a header, chosen with buttons along the bottom; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
	/// <summary>
	/// Shows one of its panels at a time, with the panel's header above it and a button per panel
	/// below it. A click on a button selects its panel and raises SelectedPanelChanged.
	/// </summary>
	public class C1NavBar : Control, ISupportInitialize
	{
		private readonly List<C1NavBarPanel> mPanels = new List<C1NavBarPanel>();
		private readonly NavBarPanels mPanelCollection;
		private readonly NavBarButtons mButtonCollection;
		private C1NavBarPanel mSelectedPanel;
		private Font mButtonFont;
		private Font mPanelHeaderFont;
		private int mButtonHeight = 24;
		private int mPanelHeaderHeight = 24;

		public event EventHandler SelectedPanelChanged;

		public C1NavBar()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			mPanelCollection = new NavBarPanels(this);
			mButtonCollection = new NavBarButtons(this);
		}

		public NavBarPanels Panels
		{
			get { return mPanelCollection; }
		}

		public NavBarButtons Buttons
		{
			get { return mButtonCollection; }
		}

		public C1NavBarPanel SelectedPanel
		{
			get { return mSelectedPanel; }
		}

		public C1NavBarButton SelectedButton
		{
			get { return mSelectedPanel == null ? null : mSelectedPanel.Button; }
			set
			{
				foreach (C1NavBarPanel panel in mPanels)
				{
					if (panel.Button == value)
					{
						select(panel);
					}
				}
			}
		}

		public Font ButtonFont
		{
			get { return mButtonFont != null ? mButtonFont : Font; }
			set { mButtonFont = value; Invalidate(); }
		}

		public int ButtonHeight
		{
			get { return mButtonHeight; }
			set { mButtonHeight = value; PerformLayout(); }
		}

		public Font PanelHeaderFont
		{
			get { return mPanelHeaderFont != null ? mPanelHeaderFont : Font; }
			set { mPanelHeaderFont = value; Invalidate(); }
		}

		public int PanelHeaderHeight
		{
			get { return mPanelHeaderHeight; }
			set { mPanelHeaderHeight = value; PerformLayout(); }
		}

		public Font SectionHeaderFont { get; set; }

		public int SectionHeaderHeight { get; set; }

		public int SectionHeaderIndent { get; set; }

		public int StripHeight { get; set; }

		/// <summary>
		/// VisualStyle and VisualStyleBase are stored but never read: OnPaint always draws with
		/// system colors, whereas in C1Command the visual style sets the bar's look.
		/// </summary>
		public VisualStyle VisualStyle { get; set; }

		public VisualStyle VisualStyleBase { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal List<C1NavBarPanel> PanelList
		{
			get { return mPanels; }
		}

		internal void RemovePanel(C1NavBarPanel panel)
		{
			if (!mPanels.Remove(panel))
			{
				return;
			}
			Controls.Remove(panel);
			if (mSelectedPanel == panel)
			{
				mSelectedPanel = null;
				if (mPanels.Count > 0)
				{
					select(mPanels[0]);
				}
			}
			PerformLayout();
			Invalidate();
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			C1NavBarPanel panel = e.Control as C1NavBarPanel;
			if (panel != null && !mPanels.Contains(panel))
			{
				mPanels.Add(panel);
				panel.NavBar = this;
				if (mSelectedPanel == null)
				{
					select(panel);
				}
				else
				{
					panel.Visible = false;
				}
				PerformLayout();
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			Rectangle area = panelArea();
			foreach (C1NavBarPanel panel in mPanels)
			{
				panel.Bounds = area;
			}
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.Clear(SystemColors.Control);

			Rectangle header = new Rectangle(0, 0, Width, mPanelHeaderHeight);
			g.FillRectangle(SystemBrushes.ControlDark, header);
			if (mSelectedPanel != null)
			{
				TextRenderer.DrawText(g, mSelectedPanel.Button.PanelHeader, PanelHeaderFont, header, SystemColors.ControlLightLight,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			}

			for (int i = 0; i < mPanels.Count; i++)
			{
				C1NavBarPanel panel = mPanels[i];
				Rectangle r = buttonBounds(i);
				g.FillRectangle(panel == mSelectedPanel ? SystemBrushes.ControlLight : SystemBrushes.Control, r);
				g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
				int x = r.X + 4;
				Image image = panel.Button.SmallImage != null ? panel.Button.SmallImage : panel.Button.Image;
				if (image != null)
				{
					int h = Math.Min(image.Height, r.Height - 4);
					int w = image.Width * h / Math.Max(1, image.Height);
					g.DrawImage(image, new Rectangle(x, r.Y + (r.Height - h) / 2, w, h));
					x += w + 4;
				}
				Rectangle textBounds = new Rectangle(x, r.Y, r.Right - x, r.Height);
				TextRenderer.DrawText(g, panel.Button.Text, ButtonFont, textBounds, SystemColors.ControlText,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			for (int i = 0; i < mPanels.Count; i++)
			{
				if (buttonBounds(i).Contains(e.Location))
				{
					select(mPanels[i]);
					return;
				}
			}
		}

		internal void OnButtonChanged()
		{
			Invalidate();
		}

		private void select(C1NavBarPanel panel)
		{
			if (panel == mSelectedPanel)
			{
				return;
			}
			mSelectedPanel = panel;
			foreach (C1NavBarPanel p in mPanels)
			{
				p.Visible = p == panel;
			}
			Invalidate();
			if (SelectedPanelChanged != null)
			{
				SelectedPanelChanged(this, EventArgs.Empty);
			}
		}

		private Rectangle buttonBounds(int index)
		{
			int top = Height - (mPanels.Count - index) * mButtonHeight;
			return new Rectangle(0, top, Width, mButtonHeight);
		}

		private Rectangle panelArea()
		{
			int bottom = Height - mPanels.Count * mButtonHeight;
			return new Rectangle(0, mPanelHeaderHeight, Width, Math.Max(0, bottom - mPanelHeaderHeight));
		}
	}

	/// <summary>
	/// One page of a C1NavBar, hosting its own controls.
	/// </summary>
	public class C1NavBarPanel : Panel
	{
		private readonly C1NavBarButton mButton;

		public C1NavBarPanel()
		{
			mButton = new C1NavBarButton(this);
		}

		public C1NavBarButton Button
		{
			get { return mButton; }
		}

		public int ID { get; set; }

		internal C1NavBar NavBar { get; set; }
	}

	/// <summary>
	/// The button that selects a C1NavBarPanel; PanelHeader is shown above the panel.
	/// </summary>
	public class C1NavBarButton
	{
		private readonly C1NavBarPanel mPanel;
		private string mText;
		private string mPanelHeader;
		private Image mImage;
		private Image mSmallImage;

		internal C1NavBarButton(C1NavBarPanel panel)
		{
			mPanel = panel;
		}

		public string Text
		{
			get { return mText; }
			set { mText = value; changed(); }
		}

		public string PanelHeader
		{
			get { return mPanelHeader; }
			set { mPanelHeader = value; changed(); }
		}

		public Image Image
		{
			get { return mImage; }
			set { mImage = value; changed(); }
		}

		public Image SmallImage
		{
			get { return mSmallImage; }
			set { mSmallImage = value; changed(); }
		}

		/// <summary>
		/// This color is kept but not applied when the button image is drawn, unlike C1Command,
		/// where pixels of this color are drawn transparent.
		/// </summary>
		public Color ImageTransparentColor { get; set; }

		private void changed()
		{
			if (mPanel.NavBar != null)
			{
				mPanel.NavBar.OnButtonChanged();
			}
		}
	}

	/// <summary>
	/// The panels of a C1NavBar.
	/// </summary>
	public class NavBarPanels : IEnumerable
	{
		private readonly C1NavBar mNavBar;

		internal NavBarPanels(C1NavBar navBar)
		{
			mNavBar = navBar;
		}

		public void Remove(C1NavBarPanel panel)
		{
			mNavBar.RemovePanel(panel);
		}

		public IEnumerator GetEnumerator()
		{
			return mNavBar.PanelList.GetEnumerator();
		}
	}

	/// <summary>
	/// The buttons of a C1NavBar, one per panel in panel order.
	/// </summary>
	public class NavBarButtons : IEnumerable
	{
		private readonly C1NavBar mNavBar;

		internal NavBarButtons(C1NavBar navBar)
		{
			mNavBar = navBar;
		}

		public C1NavBarButton this[int index]
		{
			get { return mNavBar.PanelList[index].Button; }
		}

		public IEnumerator GetEnumerator()
		{
			foreach (C1NavBarPanel panel in mNavBar.PanelList)
			{
				yield return panel.Button;
			}
		}
	}
}
