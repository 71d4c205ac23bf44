/*
 * Wraps one Infragistics drop-down button, which fills the control and shows left-aligned text,
 * and sets the control's background to ivory. The button's text is read and written through
 * tdpText. Its DroppingDown, KeyDown, KeyPress and MouseMove events are relayed to the control's
 * own tde events, so a form subscribes here instead of to the inner button.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WelsaVio.Common.Controls
{
	/// <summary>
	/// Summary description for TextDropDown.
	/// </summary>
	public sealed class TextDropDown : System.Windows.Forms.UserControl
	{
		private Infragistics.Win.Misc.UltraDropDownButton ultraDropDownButton1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public delegate void tdeEventDropDownButtonClicked();
		public event tdeEventDropDownButtonClicked tdeDropDownButtonClicked;
		public delegate void tdeEventKeyDown(object sender, KeyEventArgs e);
		public event tdeEventKeyDown tdeKeyDown;
		public delegate void tdeEventKeyPress(object sender, KeyPressEventArgs e);
		public event tdeEventKeyPress tdeKeyPress;
		public delegate void tdeEventMouseMove();
		public event tdeEventMouseMove tdeMouseMove;

		public TextDropDown()
		{
			InitializeComponent();
			this.BackColor = Color.Ivory;
		}

		#region Destructor
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.ultraDropDownButton1 = new Infragistics.Win.Misc.UltraDropDownButton();
			this.SuspendLayout();
			// 
			// ultraDropDownButton1
			// 
			appearance1.BorderAlpha = Infragistics.Win.Alpha.Transparent;
			appearance1.TextHAlign = Infragistics.Win.HAlign.Left;
			this.ultraDropDownButton1.Appearance = appearance1;
			this.ultraDropDownButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.VisualStudio2005Button;
			this.ultraDropDownButton1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraDropDownButton1.Location = new System.Drawing.Point(0, 0);
			this.ultraDropDownButton1.Name = "ultraDropDownButton1";
			this.ultraDropDownButton1.Size = new System.Drawing.Size(200, 24);
			this.ultraDropDownButton1.Style = Infragistics.Win.Misc.SplitButtonDisplayStyle.DropDownButtonOnly;
			this.ultraDropDownButton1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
			this.ultraDropDownButton1.TabIndex = 0;
			this.ultraDropDownButton1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraDropDownButton1_KeyPress);
			this.ultraDropDownButton1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraDropDownButton1_KeyDown);
			this.ultraDropDownButton1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ultraDropDownButton1_MouseMove);
			this.ultraDropDownButton1.DroppingDown += new System.ComponentModel.CancelEventHandler(this.ultraDropDownButton1_DroppingDown);
			// 
			// TextDropDown
			// 
			this.Controls.Add(this.ultraDropDownButton1);
			this.Name = "TextDropDown";
			this.Size = new System.Drawing.Size(200, 24);
			this.ResumeLayout(false);

		}
		#endregion

		#region Public Class Properties
		public string tdpText
		{
			// ----------------------------------------------------------------
			get 
			{
				return this.ultraDropDownButton1.Text;
			}
			// ----------------------------------------------------------------
			set 
			{
				// A null value is stored as an empty string, so reading tdpText after assigning
				// null gives "" rather than null.
				if (value == null)
					this.ultraDropDownButton1.Text = "";
				else
					this.ultraDropDownButton1.Text = value;
			}
		}
		#endregion

		#region Private Events
		/// <summary>
		/// The CancelEventArgs is not handed on, so subscribers cannot cancel the drop-down and it
		/// is never cancelled here.
		/// </summary>
		private void ultraDropDownButton1_DroppingDown(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// With no subscribers the event field is null, and invoking it would throw a
			// NullReferenceException.
			if (tdeDropDownButtonClicked != null)
				tdeDropDownButtonClicked();
		}
		private void ultraDropDownButton1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The sender passed on is the inner button, not this TextDropDown.
			if (tdeKeyDown != null)
				tdeKeyDown(sender, e);
		}
		private void ultraDropDownButton1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (tdeKeyPress != null)
				tdeKeyPress(sender, e);
		}
		private void ultraDropDownButton1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The mouse position and buttons from MouseEventArgs are dropped.
			if (tdeMouseMove != null)
				tdeMouseMove();
		}
		#endregion
	}
}
