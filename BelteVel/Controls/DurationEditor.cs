using System;
using System.Collections;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using MelmeVex;
using SymeRix;

namespace BelteVel.Controls
{
    /// <summary>
    /// Grid cell editor for a duration or an amount of work: the grid's text editor, right-aligned,
    /// which loads the cell's value and takes the cell's bounds. The value is edited as its display
    /// text ("5d", "3h"), which the grid hands back to the model to be parsed.
    /// </summary>
    public class DurationEditor : WelsaVio.Editors.TextEditor, IC1EmbeddedEditor
    {
        #region Fields

        private C1.Win.C1Input.C1TextBox textBox;

        /// <summary>
        /// The key that opened the editor; a digit key starts the text from that digit.
        /// </summary>
        private Keys mPendingKey = Keys.None;

        private string mOriginalText = "";

        #endregion

        #region Constructors and Destructors

        public DurationEditor(C1.Win.C1FlexGrid.C1FlexGrid grid) : base(grid)
        {
            this.textBox = (C1TextBox)this.Controls[0];
            this.textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Name = "DurationEditor";
            this.Size = new System.Drawing.Size(104, 20);
        }

        #endregion

        #region Properties

        public Keys PendingKey
        {
            set
            {
                this.mPendingKey = value;
            }
        }

        #endregion

        #region Code

        /// <summary>
        /// Shows the duration being edited in the time table's display units. A digit key that
        /// opened the editor replaces that text with the digit, so typing starts a new value.
        /// </summary>
        public void StartEditing(int row, int col, TimeTable timeTable, Duration duration)
        {
            this.mOriginalText = UIUtilities.BuildDurationDisplayString(timeTable, duration);

            if (this.mPendingKey >= Keys.D0 && this.mPendingKey <= Keys.D9)
            {
                this.textBox.Text = ((char)('0' + (this.mPendingKey - Keys.D0))).ToString();
            }
            else if (this.mPendingKey >= Keys.NumPad0 && this.mPendingKey <= Keys.NumPad9)
            {
                this.textBox.Text = ((char)('0' + (this.mPendingKey - Keys.NumPad0))).ToString();
            }
            else
            {
                this.textBox.Text = this.mOriginalText;
            }

            this.mPendingKey = Keys.None;
            this.textBox.SelectionStart = this.textBox.Text.Length;
        }

        #region IC1EmbeddedEditor Members (the rest are the text editor's)

        public new void C1EditorInitialize(object value, IDictionary editorAttributes)
        {
            this.mOriginalText = (value == null) ? "" : value.ToString();
            this.textBox.Text = this.mOriginalText;
        }

        public new void C1EditorUpdateBounds(System.Drawing.Rectangle rc)
        {
            this.Bounds = rc;
        }

        #endregion

        #endregion
    }
}
