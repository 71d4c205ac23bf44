/*
 * Edits a whole-number percentage inside a C1FlexGrid cell through an Infragistics masked edit
 * whose range is 0 through 100. Cell text arrives through C1EditorInitialize or C1EditorSetValue.
 * There, trailing percent signs are stripped (SetValue also trims whitespace first), and the
 * result is written into the masked edit, with an empty result shown as "0". C1EditorGetValue
 * hands back the edit's value as plain text without a percent sign. The mInternallyChangingValue
 * flag is raised while initialization writes the text, so the ValueChanged handler skips its
 * parsing during that programmatic load.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Design;
using C1.Win.C1FlexGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using TDINETMemberModel;
using FenvoVan;
using BelteVel;
using MeldaNo;

namespace WelsaVio.Editors
{
    public class PercentEditor : System.Windows.Forms.UserControl, IC1EmbeddedEditor
    {
        #region Fields

        /// <summary>
        /// Lower bound, in pixels, for the masked edit's width; C1EditorUpdateBounds never makes
        /// the edit narrower than this, even when the cell is.
        /// </summary>
        private const int MAX_PULLDOWN_WIDTH = 110;

        /// <summary>
        /// Raised while code writes the edit's text, so ultraMaskedEdit1_ValueChanged can tell
        /// programmatic changes from user typing.
        /// </summary>
        private bool mInternallyChangingValue;
        private C1.Win.C1FlexGrid.C1FlexGrid mGrid;
        private int mlastChanged = 0;
        /// <summary>
        /// Set once in the constructor to '%' and used to strip the suffix from incoming cell text.
        /// </summary>
        private char mPercentChar;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit ultraMaskedEdit1;

        /// <summary>
        /// Cell text as it was when the edit started, without its percent suffix and never empty.
        /// </summary>
        private string mOriginalText = "";

        #endregion

        #region Constructors and Destructors

        public PercentEditor(C1.Win.C1FlexGrid.C1FlexGrid grid)
        {
            InitializeComponent();
            this.mGrid = grid;
            string oneCharStr = "%";
            // Takes the only character of the one-character string, giving '%'.
            this.mPercentChar = oneCharStr.ToCharArray()[0];

            this.BackColor = TDColor.MenuIconAreaExpandedGradientDark;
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
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraMaskedEdit1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ultraMaskedEdit1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(102, 18);
            this.panel1.TabIndex = 2;
            // 
            // ultraMaskedEdit1
            // 
            appearance2.BorderAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
            appearance2.TextHAlign = Infragistics.Win.HAlign.Right;
            this.ultraMaskedEdit1.Appearance = appearance2;
            this.ultraMaskedEdit1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraMaskedEdit1.ClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ultraMaskedEdit1.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ultraMaskedEdit1.DisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.ultraMaskedEdit1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.OfficeXP;
            this.ultraMaskedEdit1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ultraMaskedEdit1.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Integer;
            this.ultraMaskedEdit1.Location = new System.Drawing.Point(-8, 0);
            this.ultraMaskedEdit1.MaxValue = ((object)(new decimal(new int[] {
            100,
            0,
            0,
            0})));
            this.ultraMaskedEdit1.MinValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.ultraMaskedEdit1.Name = "ultraMaskedEdit1";
            this.ultraMaskedEdit1.NullText = "0";
            this.ultraMaskedEdit1.Padding = 0;
            this.ultraMaskedEdit1.PromptChar = ' ';
            this.ultraMaskedEdit1.Size = new System.Drawing.Size(110, 18);
            this.ultraMaskedEdit1.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnLeft;
            this.ultraMaskedEdit1.TabIndex = 2;
            this.ultraMaskedEdit1.ValueChanged += new System.EventHandler(this.ultraMaskedEdit1_ValueChanged);
            this.ultraMaskedEdit1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ultraMaskedEdit1_MouseMove);
            // 
            // PercentEditor
            // 
            this.CausesValidation = false;
            this.Controls.Add(this.panel1);
            this.DockPadding.All = 1;
            this.Name = "PercentEditor";
            this.Size = new System.Drawing.Size(104, 20);
            this.VisibleChanged += new System.EventHandler(this.PercentEditor_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region IC1EmbeddedEditor Members

        public void C1EditorInitialize(object value, IDictionary editorAttributes)
        {
            Logger.EnteringMethod();

            if (value == null)
            {
                mOriginalText = "";
            }
            else
            {
                // The cast means a non-string cell value throws InvalidCastException here; TrimEnd
                // removes every trailing '%', so "45%" becomes "45" and "%%" becomes "".
                this.mOriginalText = (((string)value).TrimEnd(this.mPercentChar));
            }

            // An empty result, from null or from a value made only of percent signs, falls back to
            // "0" so the edit never starts blank.
            if (mOriginalText.Length == 0)
            {
                this.mOriginalText = "0";
            }

            // The flag brackets the write so that the ValueChanged event raised by setting Text is
            // ignored by the handler.
            this.mInternallyChangingValue = true;
            this.ultraMaskedEdit1.Text = this.mOriginalText;
            this.mInternallyChangingValue = false;

            Logger.ExitingMethod();
        }

        public object C1EditorGetValue()
        {
            object ret = "";
            // Returns the masked edit's Value rendered as text, so a cell that showed "45%" comes
            // back as "45".
            ret = this.ultraMaskedEdit1.Value.ToString();
            return ret;
        }

        public void C1EditorSetValue(object o)
        {
            // Unlike C1EditorInitialize, this path trims whitespace first and does not raise
            // mInternallyChangingValue, so the ValueChanged handler runs; " 30% " becomes "30".
            string oStr = (string)o;
            oStr = oStr.Trim();
            this.ultraMaskedEdit1.Text = oStr.TrimEnd(this.mPercentChar);

            // Reads back the edit's Text after assignment, so input that stripped to nothing shows
            // "0".
            if (this.ultraMaskedEdit1.Text.Length == 0)
            {
                this.ultraMaskedEdit1.Text = "0";
            }
        }

        public bool C1EditorValueIsValid()
        {
            // Every value is accepted; range limits come only from the masked edit's MinValue and
            // MaxValue.
            return true;
        }

        public System.Drawing.Design.UITypeEditorEditStyle C1EditorGetStyle()
        {
            // None means the grid shows no drop-down or dialog button for this editor.
            return UITypeEditorEditStyle.None;
        }

        public void C1EditorUpdateBounds(System.Drawing.Rectangle rc)
        {
            this.Bounds = rc;

            // A 150-pixel cell widens the edit to 150, while an 80-pixel cell still gets 110;
            // because the edit is docked right, any width beyond the panel extends past the
            // panel's left side, where the spin buttons sit.
            if (this.Bounds.Width > MAX_PULLDOWN_WIDTH)
            {
                this.ultraMaskedEdit1.Width = this.Bounds.Width;
            }
            else
            {
                this.ultraMaskedEdit1.Width = MAX_PULLDOWN_WIDTH;
            }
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
                // Only Enter ends the edit; arrow keys and every other key return false and stay
                // with the masked edit.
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
            this.ultraMaskedEdit1.Text = this.mOriginalText;
        }


        #region EventHandlers

        #region Event Handlers
        private void ultraMaskedEdit1_ValueChanged(object sender, System.EventArgs e)
        {
            // Records the time of the latest change, in milliseconds since system start, before
            // the flag check, so programmatic changes update it too.
            this.mlastChanged = System.Environment.TickCount;

            // Skips the parsing below while C1EditorInitialize is writing the value.
            if (this.mInternallyChangingValue == false)
            {
                this.mInternallyChangingValue = true;
                string s = "0";

                try
                {
                    string s1 = this.ultraMaskedEdit1.Text;
                    s = s1.Trim(this.mPercentChar);
                    int percent = System.Convert.ToInt32(s);

                    if (percent > 100)
                    {
                        s = "100";
                    }
                    else if (percent < 0)
                    {
                        s = "0";
                    }

                }
                catch
                {

                    s = "0";
                }
                finally
                {
                    // Cleared in finally, so the flag is reset even when the conversion throws and
                    // lands in the catch.
                    this.mInternallyChangingValue = false;
                }
            }
        }

        private void PercentEditor_VisibleChanged(object sender, System.EventArgs e)
        {
        }

        private void ultraMaskedEdit1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        #endregion



        #endregion EventHandlers

        #endregion
    }
}
