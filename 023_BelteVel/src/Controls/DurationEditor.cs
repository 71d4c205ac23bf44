using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Design;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using MelmeVex;
using SymeRix;

namespace BelteVel.Controls
{
    /// <summary>
    /// Grid cell editor for a duration or an amount of work. The value is edited as its display
    /// text ("5d", "3h"), which the grid hands back to the model to be parsed.
    /// </summary>
    public class DurationEditor : System.Windows.Forms.UserControl, IC1EmbeddedEditor
    {
        #region Fields

        private C1.Win.C1FlexGrid.C1FlexGrid mGrid;
        private C1.Win.C1Input.C1TextBox textBox;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The key that opened the editor; a digit key starts the text from that digit.
        /// </summary>
        private Keys mPendingKey = Keys.None;

        private string mOriginalText = "";

        #endregion

        #region Constructors and Destructors

        public DurationEditor(C1.Win.C1FlexGrid.C1FlexGrid grid)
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
            this.textBox.Size = new System.Drawing.Size(102, 18);
            this.textBox.TabIndex = 0;
            this.textBox.Tag = null;
            this.textBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.textBox.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // DurationEditor
            // 
            this.Controls.Add(this.textBox);
            this.Name = "DurationEditor";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(104, 20);
            ((System.ComponentModel.ISupportInitialize)(this.textBox)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows the duration being edited in the time table's display units. A digit key that
        /// opened the editor replaces that text with the digit, so typing starts a new value.
        /// </summary>
        public void StartEditing(int row, int col, TimeTable timeTable, Duration duration)
        {
            this.mOriginalText = TelroFen.BuildDurationDisplayString(timeTable, duration);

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

        #region IC1EmbeddedEditor Members

        public void C1EditorInitialize(object value, IDictionary editorAttributes)
        {
            this.mOriginalText = (value == null) ? "" : value.ToString();
            this.textBox.Text = this.mOriginalText;
        }

        /// <summary>
        /// Returns the display text without leading and trailing spaces.
        /// </summary>
        public object C1EditorGetValue()
        {
            return this.textBox.Text.Trim();
        }

        public void C1EditorSetValue(object o)
        {
            this.textBox.Text = (string)o;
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
            this.Bounds = rc;
        }

        // This works while the editor has focus
        public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
        {
            // Enter ends the edit; every other key stays in the text box.
            return e.KeyCode == System.Windows.Forms.Keys.Enter;
        }

        public string C1EditorFormat(object value, string mask)
        {
            // Don't need to implement unless using maskbox
            return "";
        }

        #endregion

        #endregion
    }
}
