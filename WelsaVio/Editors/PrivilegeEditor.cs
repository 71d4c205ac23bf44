/*
 * Edits a C1FlexGrid cell's text through an Infragistics combo editor that accepts both typed text
 * and list picks; its code follows PriorityEditor line for line. C1EditorInitialize and
 * C1EditorSetValue write the cell text into the combo, and C1EditorGetValue returns the combo's
 * text unchecked. The constructor hooks a mouse-wheel delegate that Dispose removes, and only
 * Enter ends an edit.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Design;
using Infragistics.Win.UltraWinEditors;
using C1.Win.C1FlexGrid;
using TDINETMemberModel;
using BelteVel;
using MeldaNo;

namespace WelsaVio.Editors
{
	public class PrivilegeEditor : System.Windows.Forms.UserControl, IC1EmbeddedEditor
	{

		#region Fields

		private bool mInternallyChangingValue;
		/// <summary>
		/// Stored so Dispose can unhook the same wheel delegate the constructor attached.
		/// </summary>
		private MouseEventHandler mDelegateOnMouseWheel = null;
		private C1.Win.C1FlexGrid.C1FlexGrid mGrid;
		private System.ComponentModel.Container components = null;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor comboBox1;

		private string mOriginalText = "";

		#endregion

		#region Constructors and Destructors

		public PrivilegeEditor(C1.Win.C1FlexGrid.C1FlexGrid grid)
		{
			// Errors during construction are shown in a message box rather than thrown.
			try
			{
				InitializeComponent();

				this.mGrid = grid;

				this.BackColor = TDColor.MenuIconAreaExpandedGradientDark;

				mDelegateOnMouseWheel = new MouseEventHandler(tdmOnMouseWheel);
				comboBox1.MouseWheel += mDelegateOnMouseWheel;
			}
			catch(Exception e)
			{
				TDMessageBox.Show("~~GeneralExceptionMsgID", "PrivilegeEditor method in file PrivilegeEditor.cs. Error:" + e.Message);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// The wheel handler is detached before components are disposed.
				comboBox1.MouseWheel -= mDelegateOnMouseWheel;

				if(components != null)
				{
					components.Dispose();
				}

				this.mGrid = null;

			}

			base.Dispose(disposing);
		}

		#endregion

		#region Code

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.comboBox1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			((System.ComponentModel.ISupportInitialize)(this.comboBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBox1
			// 
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			this.comboBox1.Appearance = appearance1;
			this.comboBox1.AutoComplete = true;
			this.comboBox1.AutoSize = false;
			this.comboBox1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2003Toolbox;
			this.comboBox1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.comboBox1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
			this.comboBox1.Location = new System.Drawing.Point(4, 0);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(224, 21);
			this.comboBox1.TabIndex = 0;
			this.comboBox1.MouseMove += new MouseEventHandler(this.comboBox1_MouseMove);
			this.comboBox1.ValueChanged += new System.EventHandler(this.comboBox1_ValueChanged);
			// 
			// PrivilegeEditor
			// 
			this.Controls.Add(this.comboBox1);
			this.Name = "PrivilegeEditor";
			this.Size = new System.Drawing.Size(232, 21);
			this.VisibleChanged += new System.EventHandler(this.PrivilegeEditor_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.comboBox1)).EndInit();
			this.ResumeLayout(false);

		}	

		#region IC1EmbeddedEditor Members

		/// <summary>
		/// Stores the original text and writes it into the combo, so the combo shows the
		/// current cell's value.
		/// </summary>
		public void C1EditorInitialize(object value, IDictionary editorAttributes)
		{
			this.mInternallyChangingValue = true;

			// Null becomes an empty combo; a non-string value throws at the cast.
			if(value == null)
			{
				mOriginalText = "";
			}
			else
			{
				mOriginalText = (string)value;
			}

			this.comboBox1.Text = mOriginalText;

			this.mInternallyChangingValue = false;
		}

		public object C1EditorGetValue()
		{
			object privilege = "";
            // Returns the raw text, not restricted to list items and not trimmed.
            privilege = this.comboBox1.Text;
			return privilege;
		}

		public void C1EditorSetValue(object o)
		{
			// A non-string argument throws InvalidCastException.
			this.comboBox1.Text = (string)o;
		}

		public bool C1EditorValueIsValid()
		{
			// No validation; every value is accepted.
			return true;
		}

		public System.Drawing.Design.UITypeEditorEditStyle C1EditorGetStyle()
		{
			return UITypeEditorEditStyle.None;
		}

		public void C1EditorUpdateBounds(System.Drawing.Rectangle rc)
		{
			this.Bounds = rc;

			// Fills the cell one pixel short of its height, e.g. a 90x21 cell gives a 90x20 combo.
			this.comboBox1.Top = 0;
			this.comboBox1.Left = 0;
			this.comboBox1.Height = rc.Height - 1;
			this.comboBox1.Width = rc.Width;
		}

		// This works while the editor has focus
		public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
		{
			// This works as long as the user clicks on the grid
			if(e.KeyCode == System.Windows.Forms.Keys.Enter)
			{
				// return true---the next place to enter.
				return true;
			}
			else
			{
				// Every key except Enter returns false and stays with the combo.
				if(e.KeyCode == System.Windows.Forms.Keys.Left)
				{
					return false;
				}
				else if(e.KeyCode == System.Windows.Forms.Keys.Right)
				{
					return false;
				}
				else if(e.KeyCode == System.Windows.Forms.Keys.Up)
				{
					return false;
				}
				else if(e.KeyCode == System.Windows.Forms.Keys.Down)
				{
					return false;
				}
				else
				{
					return false;
				}
			}
		}

		public string C1EditorFormat(object value, string mask)
		{
			// Don't need to implement unless using maskbox
			return "";
		}
		#endregion

		private void cancelEdit()
		{
			this.comboBox1.Text = mOriginalText;
		}

		#region EventHandlers

		private void comboBox1_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void PrivilegeEditor_VisibleChanged(object sender, System.EventArgs e)
		{
		}

		private void comboBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}

		public void tdmOnMouseWheel(object sender, MouseEventArgs e)
		{
			// Does nothing with the wheel event.
			return;
		}
		#endregion

		#endregion
	}
}
