/*
 * Edits a C1FlexGrid cell as plain text in a C1 text box that fills the control inside a 1-pixel
 * padding. Text enters only through C1EditorSetValue, which sets the box's Value, while
 * C1EditorInitialize just logs entry and exit. C1EditorGetValue returns the box's text with
 * surrounding whitespace trimmed. Every value is accepted, and only Enter ends an edit.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Design;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using TDINETMemberModel;
using FenvoVan;
using MeldaNo;

namespace WelsaVio.Editors
{
    public class TextEditor : System.Windows.Forms.UserControl, IC1EmbeddedEditor
    {

        #region Fields

        private C1.Win.C1FlexGrid.C1FlexGrid mGrid;
		private C1.Win.C1Input.C1TextBox textBox;
        private System.ComponentModel.Container components = null;

        private string mOriginalText = "";

        #endregion

        #region Constructors and Destructors

        public TextEditor(C1.Win.C1FlexGrid.C1FlexGrid grid)
        {
            InitializeComponent();
            this.mGrid = grid;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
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
            this.textBox = new C1.Win.C1Input.C1TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.textBox)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox.Location = new System.Drawing.Point(1, 1);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(230, 18);
            this.textBox.TabIndex = 0;
            this.textBox.Tag = null;
            this.textBox.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.textBox.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // TextEditor
            // 
            this.Controls.Add(this.textBox);
            this.Name = "TextEditor";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(232, 24);
            this.VisibleChanged += new System.EventHandler(this.TextEditor_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.textBox)).EndInit();
            this.ResumeLayout(false);

        }

        #region IC1EmbeddedEditor Members

        public void C1EditorInitialize(object value, IDictionary editorAttributes)
        {
            // The incoming value is not applied here, so the box shows whatever C1EditorSetValue
            // last set.
            Logger.EnteringMethod();
            Logger.ExitingMethod();
        }

        public object C1EditorGetValue()
        {
            object ret = "";

            // Leading and trailing whitespace is dropped, so "  abc " is returned as "abc" and an
            // entry of only spaces as "".
            string newText = textBox.Text.Trim();

            ret = newText;

            return ret;

        }

        /// <summary>
        /// The argument must be a string or null; any other type throws at the cast.
        /// </summary>
        public void C1EditorSetValue(object o)
        {
            (this.textBox as C1TextBox).Value = (string)o;
        }

        public bool C1EditorValueIsValid()
        {
            // All text is accepted.
            return true;
        }

        public System.Drawing.Design.UITypeEditorEditStyle C1EditorGetStyle()
        {
            // None means no drop-down or dialog button is shown.
            return UITypeEditorEditStyle.None;
        }

        /// <summary>
        /// Does not apply rc; inside the control, the text box follows its Fill docking.
        /// </summary>
        public void C1EditorUpdateBounds(System.Drawing.Rectangle rc)
        {
        }

        // This works while the editor has focus
        public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
        {
            // This works as long as the user clicks on the grid
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                // return true---the next place to enter.
                return true;
            }
            else
            {
                // Every key except Enter returns false and stays with the text box.
                if (e.KeyCode == System.Windows.Forms.Keys.Left)
                {
                    return false;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Right)
                {
                    return false;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Up)
                {
                    return false;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Down)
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
            this.textBox.Text = mOriginalText;
        }

        #region EventHandlers

        private void textBox_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void TextEditor_VisibleChanged(object sender, System.EventArgs e)
        {
        }

        private void textBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        #endregion

        #endregion
    }
}
