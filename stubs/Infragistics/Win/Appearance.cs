// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// Colours, text alignment and image that a control takes over when the appearance is
	/// assigned to it. What is left unset keeps the control's own setting.
	/// </summary>
	public class Appearance
	{
		private HAlign? mTextHAlign;
		private VAlign? mTextVAlign;

		public Color BackColor { get; set; }

		public Color ForeColor { get; set; }

		public Alpha BorderAlpha { get; set; }

		/// <summary>
		/// An Image, or anything else a resource gave; only an Image is drawn.
		/// </summary>
		public object Image { get; set; }

		public HAlign TextHAlign
		{
			get { return mTextHAlign ?? HAlign.Left; }
			set { mTextHAlign = value; }
		}

		public VAlign TextVAlign
		{
			get { return mTextVAlign ?? VAlign.Middle; }
			set { mTextVAlign = value; }
		}

		public TextTrimming TextTrimming { get; set; }

		/// <summary>
		/// Gives the control the colours that were set here.
		/// </summary>
		internal void ApplyColors(Control control)
		{
			if (!BackColor.IsEmpty)
				control.BackColor = BackColor;
			if (!ForeColor.IsEmpty)
				control.ForeColor = ForeColor;
		}

		/// <summary>
		/// The horizontal alignment set here, or null when none was set.
		/// </summary>
		internal HorizontalAlignment? HorizontalAlignment
		{
			get
			{
				if (mTextHAlign == null)
					return null;
				return mTextHAlign == HAlign.Right ? System.Windows.Forms.HorizontalAlignment.Right : System.Windows.Forms.HorizontalAlignment.Left;
			}
		}

		/// <summary>
		/// The alignment set here as a ContentAlignment, or null when neither direction was set.
		/// An unset direction keeps the default top or left.
		/// </summary>
		internal ContentAlignment? ContentAlignment
		{
			get
			{
				if (mTextHAlign == null && mTextVAlign == null)
					return null;
				bool right = mTextHAlign == HAlign.Right;
				if (mTextVAlign == VAlign.Middle)
					return right ? System.Drawing.ContentAlignment.MiddleRight : System.Drawing.ContentAlignment.MiddleLeft;
				return right ? System.Drawing.ContentAlignment.TopRight : System.Drawing.ContentAlignment.TopLeft;
			}
		}
	}
}
