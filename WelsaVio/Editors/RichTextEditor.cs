/*
 * Edits a grid row's notes through a compact cell control and a separate pop-up rich-text form.
 * C1EditorInitialize creates the form once and keeps it for later edits, records the IPaintable of
 * the grid's current row, and saves the incoming text. The cell control's drop-down button toggles
 * the form. Opening it places the form under the cell, inside the screen's working area, and loads
 * the row's notes; closing it without cancelling writes the form's text back into the IPaintable's
 * Notes. C1EditorGetValue always returns an empty string, so the notes reach the row only through
 * that direct write.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Design;
using C1.Win.C1FlexGrid;
using TDINETMemberModel;
using WelsaVio.Common.Forms;
using WelsaVio.Common.Palette;
using WelsaVio.Common.Controls;
using FenvoVan;
using MeldaNo;

namespace WelsaVio.Editors
{
	public class RichTextEditor : System.Windows.Forms.UserControl, IC1EmbeddedEditor
	{
		#region Fields

		private C1.Win.C1FlexGrid.C1FlexGrid mGrid;
		/// <summary>
		/// The paintable of the row being edited, set when an edit starts.
		/// </summary>
		private IPaintable mPaintable;
		private System.ComponentModel.IContainer components = null;
		private TextDropDown textDropDown1;
		/// <summary>
		/// Pop-up form created on the first C1EditorInitialize and reused for every later edit
		/// until this control is disposed.
		/// </summary>
		private frmRichText mFrmRich;

		private string mOriginalText = "";

		#endregion

		#region Constructors and Destructors

		public RichTextEditor(C1.Win.C1FlexGrid.C1FlexGrid grid)
		{
			InitializeComponent();
			this.mGrid = grid;
			this.BackColor = System.Drawing.Color.Ivory;
		}

		protected override void Dispose(bool disposing)
		{
			// The pop-up is created outside the components container, so it is disposed here on
			// its own, whatever the value of disposing.
			if(mFrmRich != null)
			{
				mFrmRich.Dispose();
			}

			if(disposing)
			{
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
            this.textDropDown1 = new WelsaVio.Common.Controls.TextDropDown();
            this.SuspendLayout();
            // 
            // textDropDown1
            // 
            this.textDropDown1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(161)))), ((int)(((byte)(220)))));
            this.textDropDown1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textDropDown1.Location = new System.Drawing.Point(1, 1);
            this.textDropDown1.Name = "textDropDown1";
            this.textDropDown1.Size = new System.Drawing.Size(278, 22);
            this.textDropDown1.TabIndex = 0;
            this.textDropDown1.tdpText = "";
            this.textDropDown1.tdeDropDownButtonClicked += new WelsaVio.Common.Controls.TextDropDown.tdeEventDropDownButtonClicked(this.textDropDown1_tdeDropDownButtonClicked);
            // 
            // RichTextEditor
            // 
            this.Controls.Add(this.textDropDown1);
            this.DockPadding.All = 1;
            this.Name = "RichTextEditor";
            this.Size = new System.Drawing.Size(280, 24);
            this.ResumeLayout(false);

		}	
	
		#region IC1EmbeddedEditor Members

		public void C1EditorInitialize(object value, IDictionary editorAttributes)
		{
			Logger.EnteringMethod();
			try
			{
				if(mFrmRich == null)
				{	
					mFrmRich = new frmRichText();
				}

				// Uses the grid's current row; if that row's UserData is not an IPaintable,
				// mPaintable becomes null and later uses of it fail inside their catch blocks.
				mPaintable = mGrid.Rows[mGrid.Row].UserData as IPaintable;

				if(value == null)
				{
					mOriginalText = "";
				}
				else
				{
					mOriginalText = (string)value;
				}
			}
			catch(Exception e)
			{
				TDMessageBox.Show("~~GeneralExceptionMsgID", "C1EditorInitialize method in file RichTextEditor.cs. Error:" + e.Message);
			}
			Logger.ExitingMethod();
		}

		public object C1EditorGetValue()
		{
			string ret = "";
			try
			{
				Logger.EnteringMethod();
				Logger.ExitingMethod("C1EditorGetValue method in file RichTextEditor.cs");
			}
			catch(Exception e)
			{
				TDMessageBox.Show("~~GeneralExceptionMsgID", "C1EditorGetValue method in file RichTextEditor.cs. Error:" + e.Message);
			}
			// Always returns "", whatever the form holds.
			return ret;
		}

		public void C1EditorSetValue(object o)
		{
			try
			{
				// Throws, and is caught below, if called before C1EditorInitialize has created the
				// form or when the row has no IPaintable.
				mFrmRich.tdpRichText = (string)o;
				// The cell shows only the first line of the row's notes as text, read from the
				// paintable rather than from o.
				textDropDown1.tdpText = mPaintable.NotesFirstLineAsText;
			}
			catch(Exception e)
			{
				TDMessageBox.Show("~~GeneralExceptionMsgID", "C1EditorSetValue method in file RichTextEditor.cs. Error:" + e.Message);
			}
		}

		public bool C1EditorValueIsValid()
		{
			return true;
		}

		public System.Drawing.Design.UITypeEditorEditStyle C1EditorGetStyle()
		{
			return UITypeEditorEditStyle.None;
		}

		public void C1EditorUpdateBounds(System.Drawing.Rectangle rc)
		{
			try
			{
				this.Bounds = rc;

				// Insets the drop-down by one pixel on each side; a 200x22 cell gives a 198x20
				// control at (1,1).
				textDropDown1.Top = 1;
				textDropDown1.Left = 1;
				textDropDown1.Height = rc.Height - 2;
				textDropDown1.Width = rc.Width - 2;
			}
			catch(Exception e)
			{
				TDMessageBox.Show("~~GeneralExceptionMsgID", "C1EditorUpdateBounds method in file RichTextEditor.cs. Error:" + e.Message);
			}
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
				// Only Enter ends the edit; every other key returns false.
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

		#region GetInput Operations

		public void tdmOpen()
		{
			try
			{
				Logger.EnteringMethod();
				// Opening while the form is already showing does nothing.
				if(mFrmRich.Visible == false)
				{
					TDWaitCursor waitCursor = new TDWaitCursor();
					try
					{
						// Keep the dropdown box of the rich text editor on screen wherever the cell is placed.
						Rectangle cellDims = this.RectangleToScreen(textDropDown1.Bounds);
						// Right-aligns the form with the cell; e.g. a cell ending at x=300 and a
						// 400-pixel-wide form give -100, which is clamped to 0.
						int rightOfForm = cellDims.Right - mFrmRich.Width;
						if(rightOfForm < 0)
						{
							rightOfForm = 0;
						}

						Point frmOrigin = new Point(rightOfForm, cellDims.Bottom);

						mFrmRich.Location = frmOrigin;

						int bottomOfForm = frmOrigin.Y + mFrmRich.Height;

						Rectangle screenDims = Screen.GetWorkingArea(textDropDown1);
						
						// If the form would overrun the working area, it is lifted by the
						// overflow: a top of 700 and a height of 200 give 900, so against a bottom
						// of 860 the form moves up 40, to 660.
						if(bottomOfForm > screenDims.Bottom)
						{
							int difference = bottomOfForm - screenDims.Bottom;
							mFrmRich.Top -= difference;

						}

						// #2 This is where you fill text editor

						mFrmRich.tdpRichText = this.mPaintable.Notes;
						// Loads the row's current notes, not mOriginalText, and shows the form
						// modelessly.
						mFrmRich.Show();
					}
					finally
					{
						// Restores the cursor even if positioning or loading throws.
						waitCursor.Dispose();
					}
				}
				Logger.ExitingMethod("tdmOpen method in file RichTextEditor.cs");
			}
			catch(Exception e)
			{
				TDMessageBox.Show("~~GeneralExceptionMsgID", "tdmOpen method in file RichTextEditor.cs. Error:" + e.Message);
			}
		}

		public void tdmClose(bool cancel)
		{
			if(mFrmRich.Visible == true)
			{
				mFrmRich.Hide();
				// A cancelled close only hides the form, leaving the row's notes unchanged.
				if(cancel == false)
				{
					getRichText();
				}
			}
		}

		public void getRichText()
		{
			try
			{
				TDWaitCursor waitCursor = new TDWaitCursor();
				try
				{
					string text1 = mPaintable.NotesFirstLineAsText;
					textDropDown1.tdpText = text1; // This sets the visual display in the cell

					string text = mFrmRich.tdpRichText;
					// Text containing '<' triggers a warning but is still stored below.
					if(text.IndexOf('<') != -1)
					{
						TDMessageBox.Show("AngleBracketWarning");
					}

					// Writes straight into the row object; this is how the edit takes effect,
					// since C1EditorGetValue returns "".
					mPaintable.Notes = text;
				}
				finally
				{
					waitCursor.Dispose();
				}
			}
			catch(Exception e)
			{
				TDMessageBox.Show("~~GeneralExceptionMsgID", "getRichText method in file RichTextEditor.cs. Error:" + e.Message);
			}
		}

		#endregion

		private void cancelEdit()
		{
			mFrmRich.tdpRichText = mOriginalText;
		}

        private void textDropDown1_tdeDropDownButtonClicked()
        {
            Logger.EnteringMethod();
            // The button toggles: a visible form is closed and committed, and a hidden one is
            // opened.
            if (mFrmRich.Visible == true)
            {
                tdmClose(false); // false = Don't cancel
            }
            else
            {
                tdmOpen();
            }

            Logger.ExitingMethod();
        }

		#endregion
	}
}
