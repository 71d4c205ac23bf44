/*
 * A user control pairs a numeric editor with a unit combo box for entering a duration, and
 * re-raises key downs, most key presses, double-clicks and value changes from the inner editors
 * through its own tde events. The numeric editor switches between an integer mask and a
 * two-decimal mask: typing the decimal separator moves it to decimal, and leaving it at zero moves
 * it back to integer. mlastChanged timestamps edits so that a double-click soon after an edit is
 * not forwarded. The constructor must call InitializeComponent first, because every other member
 * relies on the child editors it creates.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Infragistics.Win;
using Constants = WelsaVio.Common.Constants;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace WelsaVio.Common.Controls
{
    public sealed class DurationControl:System.Windows.Forms.UserControl
    {
        


        /// <summary>
        /// These are the control's own delegate types rather than EventHandler;
        /// tdeEventValueChanged takes no arguments, so listeners learn only that something changed,
        /// not which part.
        /// </summary>
        public delegate void tdeEventDoubleClick(Object sender, System.EventArgs e);
        public delegate void tdeEventKeyDown(Object sender, System.Windows.Forms.KeyEventArgs e);
        public delegate void tdeEventKeyPress(Object sender, System.Windows.Forms.KeyPressEventArgs e);
        public delegate void tdeEventValueChanged();
        public event tdeEventValueChanged tdeValueChanged;
        public event tdeEventDoubleClick tdeDoubleClick;
        public event tdeEventKeyDown tdeKeyDown;
        public event tdeEventKeyPress tdeKeyPress;

        /// <summary>
        /// True while the number editor has focus; it comes before the unit combo in tab order
        /// (TabIndex 3, then 4), so a forward Tab still has a field to move to.
        /// </summary>
        public bool WantForwardTab
        {
            get
            {
                return this.ultraNumericEditor1.Focused;
            }
        }

        /// <summary>
        /// True while the unit combo has focus, so Shift+Tab can still go back to the number
        /// editor.
        /// </summary>
        public bool WantBackwardTab
        {
            get
            {
                return this.ultraComboEditor1.Focused;
            }
        }

        private bool mUseAbbrs;

        public bool tdpUseAbbreviations
        {
            get
            {
                return mUseAbbrs;
            }
            set
            {
                mUseAbbrs = value;
                // DropDown lets the user type a unit into the box, limited to 3 characters by
                // MaxLength; DropDownList allows only picking a listed item.
                if (mUseAbbrs)
                {
                    ultraComboEditor1.DropDownStyle = DropDownStyle.DropDown;
                }
                else
                {
                    ultraComboEditor1.DropDownStyle = DropDownStyle.DropDownList;
                }
            }
        }

        public bool tdpIsDouble
        {
            get
            {
                // Decimal mode is turned on by setMode(typeof(double)) or by typing the decimal
                // separator, and turned off by setMode(0) on Leave.
                if (this.ultraNumericEditor1.NumericType == NumericType.Double)
                {
                    return true;
                }
                return false;
            }
            set
            {
                
            }
        }

        public string tdpFullText
        {
            get
            {
                // The number text is followed directly by the unit abbreviation, with no space
                // between them.
                string nIntoString = tdpCurrentNumberText + tdpCurrentUnitAbbreviation;
                return nIntoString;
            }
            set
            {
                string tunitStyle = "";
                string tnum = "0";
                tdpCurrentUnitAbbreviation = tunitStyle;
                tdpCurrentNumberText = tnum;
            }
        }

        public string tdpCurrentNumberText
        {
            get
            {
                // Falls back to "0" when the editor holds no value, so callers always get a
                // string.
                String numberString = "0";
                if (this.ultraNumericEditor1.Value!=null)
                {
                    numberString = this.ultraNumericEditor1.Value.ToString();
                }
                return numberString;
            }
            set
            {
                
            }
        }

        public string tdpCurrentUnitText
        {
            get
            {
                return this.ultraComboEditor1.Text;
            }
            set
            {
                this.ultraComboEditor1.Text = (string)value;
                // mLastUnitIndex is recorded here only while it is still -1, which marks "no unit
                // yet"; after that, setupNumericField keeps it up to date.
                if (mLastUnitIndex == -1)
                {
                    mLastUnitIndex = this.ultraComboEditor1.SelectedIndex;
                }
            }
        }

        public string tdpCurrentUnitAbbreviation
        {
            get
            {
                string returnString = "";
                int index = this.ultraComboEditor1.SelectedIndex;
                return returnString;
            }
            set
            {
                
            }
        }

        /// <summary>
        /// Environment.TickCount at the last user edit of the number; the double-click handler
        /// measures against it.
        /// </summary>
        private int mlastChanged = 0;
        /// <summary>
        /// Raised around writes the control makes itself; both value-changed handlers skip
        /// tdeValueChanged while it is set.
        /// </summary>
        private bool mInternallyChanging = false;
        /// <summary>
        /// Index of the last unit applied by setupNumericField; -1 is treated as no unit recorded.
        /// </summary>
        private int mLastUnitIndex = 0;

        /// <summary>
        /// Runs when the unit selection changes. It sets the editor's MaxValue to 10000, which
        /// replaces the 10000000 set in InitializeComponent, then stores index as the last unit.
        /// </summary>
        private void setupNumericField(int index)
        {
            int durationSize = 10000;
            this.ultraNumericEditor1.MaxValue = durationSize;
            string currentNumberString = "0";
            if (currentNumberString == null || currentNumberString.Length == 0)
            {
                double currentValue = System.Convert.ToDouble(this.ultraNumericEditor1.Value);
                if (currentValue > durationSize && mLastUnitIndex != -1)
                {
                    tdpCurrentNumberText = durationSize.ToString();
                }
            }
            else
            {
                tdpCurrentNumberText = (string)currentNumberString;
            }
            mLastUnitIndex = index;
        }

        private void strikeOutIfTooSmall()
        {
        }

        /// <summary>
        /// The mask is chosen from the runtime type of number before the value is stored, so a
        /// boxed int gets the integer mask and anything else the decimal one; a null number throws
        /// on GetType.
        /// </summary>
        private void setMode(Object number)
        {
            setMode(number.GetType());
            this.ultraNumericEditor1.Value = number;
        }
        private void setMode( int number )
        {
            setMode(typeof(int));
            this.ultraNumericEditor1.Value = (int)number;
        }
        private void setMode( double number )
        {
            setMode(typeof(double));
            this.ultraNumericEditor1.Value = (double)number;
        }

        /// <summary>
        /// Only int selects the integer mask; every other type, including long or float, gets
        /// Double with two digits after the point.
        /// </summary>
        private void setMode(System.Type type)
        {
            if (typeof(int) == type)
            {
                this.ultraNumericEditor1.MaskInput = "nn,nnn,nnn";
                this.ultraNumericEditor1.NumericType = NumericType.Integer;
            }
            else
            {
                this.ultraNumericEditor1.NumericType = NumericType.Double;
                this.ultraNumericEditor1.MaskInput = "nn,nnn,nnn.nn";
            }
        }

        #region Constructors
        /// <summary>
        /// InitializeComponent must come first, because the following lines use ultraComboEditor1,
        /// which it creates.
        /// </summary>
        public DurationControl()
        {
            InitializeComponent();
            this.ultraComboEditor1.Nullable = false;
            loadUnitsCombo();
        }
        #endregion

        #region Setup
        
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor1;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ultraComboEditor1;
        /// <summary>
        /// lblTestLen and label1 both start hidden; label1 is docked to fill the control and shows
        /// a row of # signs.
        /// </summary>
        private System.Windows.Forms.Label lblTestLen;
        private Infragistics.Win.Misc.UltraLabel label1;

        private System.ComponentModel.Container components = null;
        #endregion

        /// <summary>
        /// Passes on the inner editor as the sender, not this control.
        /// </summary>
        private void ultraNumericEditor1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (tdeKeyDown != null)
            {
                tdeKeyDown(sender, e);
            }
        }

        private void loadUnitsCombo()
        {
        }

        /// <summary>
        /// Ignored in the designer; an index of -1 (nothing selected) never reaches
        /// setupNumericField, so mLastUnitIndex is never set to -1 from here.
        /// </summary>
        private void ultraComboEditor1_SelectionChanged(object sender, System.EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }
            if (this.ultraComboEditor1.SelectedIndex != -1)
            {
                setupNumericField(this.ultraComboEditor1.SelectedIndex);
            }
        }

        /// <summary>
        /// Compared with each key typed into the number editor; it is fixed to "." whatever the
        /// current culture's separator is.
        /// </summary>
        private static string sDecimal = ".";
        private void ultraComboEditor1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// A null value, the text "0" or a blank value all reset the editor to integer mode with 0;
        /// the last check catches decimal-mode values whose text differs from "0" but still convert
        /// to zero.
        /// </summary>
        private void ultraNumericEditor1_Leave(object sender, System.EventArgs e)
        {
            // if type == double, and numeric value == 0, then make it an int
           
            // check the value
            if (this.ultraNumericEditor1.Value == null)
            {
                setMode(0);
                return;
            }
            string valueString = this.ultraNumericEditor1.Value.ToString();
            valueString = valueString.Trim();
            if (valueString == "0" || valueString.Length == 0)
            {
                setMode(0);
                return;
            }
            if (tdpIsDouble)
            {
                double zero = System.Convert.ToDouble(this.ultraNumericEditor1.Value);
                if (zero == 0)
                {
                    setMode(0);
                }
            }
        }
        private void DurationControl_Resize(object sender, System.EventArgs e)
        {
            if (this.DesignMode)
            {
                return;
            }
            // Keeps the combo pinned to the right edge. At the default width of 148 with a combo
            // width of 23, Left becomes 128, which overlaps the number editor's 131-pixel width by
            // 3 pixels, so the editor is brought in front where they overlap.
            ultraComboEditor1.Left = this.Width - ultraComboEditor1.Width + 3;
            this.ultraNumericEditor1.BringToFront();
            strikeOutIfTooSmall();
        }

        private void ultraNumericEditor1_ValueChanged(object sender, System.EventArgs e)
        {
            if (! mInternallyChanging)
            {
                // Only user-driven changes are timestamped, because this whole block is skipped
                // while mInternallyChanging is set.
                mlastChanged = Environment.TickCount;
                double d = (double)System.Convert.ToDouble(this.ultraNumericEditor1.Value);
                // Comparing as doubles lets one check serve both the integer and the decimal mode.
                if (d > (double)System.Convert.ToDouble(this.ultraNumericEditor1.MaxValue))
                {
                    mInternallyChanging = true;
                    tdpCurrentNumberText = this.ultraNumericEditor1.MaxValue.ToString();
                    mInternallyChanging = false;
                }
                else
                {
                    string t1 = this.ultraNumericEditor1.Value.ToString();
                }
                if (tdeValueChanged != null)
                {
                    tdeValueChanged();
                }
            }
        }

        private void ultraNumericEditor1_DoubleClick(object sender, System.EventArgs e)
        {
            // Forwarded only when more than 500 ms have passed since the last edit, so a
            // double-click within half a second of a value change is swallowed. The int
            // subtraction wraps along with TickCount, so the gap stays correct across wraparound.
            int newtick = Environment.TickCount;
            if ((newtick - mlastChanged) > 500)
            {
                if (this.tdeDoubleClick != null)
                {
                    this.tdeDoubleClick(sender, e);
                }
            }
        }

        private void ultraNumericEditor1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // The decimal key is never forwarded. In integer mode it switches to decimal, inserts
            // the point and selects two characters from position 2; in decimal mode it is left to
            // the editor. All other keys go to tdeKeyPress.
            if (e.KeyChar.ToString() == sDecimal)
            {
                if (this.ultraNumericEditor1.NumericType != NumericType.Double)
                {
                    setMode(typeof(double));
                    this.ultraNumericEditor1.SelectedText = ".";
                    int selectionStart = 2;
                    this.ultraNumericEditor1.SelectionStart = selectionStart;
                    this.ultraNumericEditor1.SelectionLength = 2;
                    this.ultraNumericEditor1.Select();
                    strikeOutIfTooSmall();
                }
            }
            else if (tdeKeyPress != null)
            {
                tdeKeyPress(sender, e);
            }
        }

        /// <summary>
        /// Unit changes raise the same argument-less tdeValueChanged as number changes, so
        /// listeners cannot tell which part changed.
        /// </summary>
        private void ultraComboEditor1_ValueChanged(object sender, System.EventArgs e)
        {
            if (!mInternallyChanging)
            {
                if (this.tdeValueChanged != null)
                {
                    tdeValueChanged();
                }
            }
        }

        private void ultraNumericEditor1_VisibleChanged(object sender, EventArgs e)
        {
            // Selects all text whenever the editor becomes visible, so the next keystroke replaces
            // the shown number.
            if (this.ultraNumericEditor1.Visible)
            {
                this.ultraNumericEditor1.SelectAll();
            }
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance tapNum = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance tapUnitStyle = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance tappLabel = new Infragistics.Win.Appearance();
            this.ultraNumericEditor1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.ultraComboEditor1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblTestLen = new System.Windows.Forms.Label();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraNumericEditor1
            // 
            this.ultraNumericEditor1.AlwaysInEditMode = true;
            this.ultraNumericEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            tapNum.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            tapNum.TextHAlign = Infragistics.Win.HAlign.Right;
            tapNum.TextTrimming = Infragistics.Win.TextTrimming.None;
            ultraNumericEditor1.Appearance = tapNum;
            this.ultraNumericEditor1.AutoSize = false;
            this.ultraNumericEditor1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraNumericEditor1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraNumericEditor1.FormatString = "";
            this.ultraNumericEditor1.Location = new System.Drawing.Point(0, 0);
            this.ultraNumericEditor1.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.ultraNumericEditor1.MaskInput = "nn,nnn,nnn";
            this.ultraNumericEditor1.MaxValue = ((object)(10000000));
            this.ultraNumericEditor1.MinValue = ((object)(0));
            this.ultraNumericEditor1.Name = "ultraNumericEditor1";
            this.ultraNumericEditor1.PromptChar = ' ';
            this.ultraNumericEditor1.Size = new System.Drawing.Size(131, 20);
            this.ultraNumericEditor1.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.ultraNumericEditor1.TabIndex = 3;
            this.ultraNumericEditor1.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.ultraNumericEditor1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraNumericEditor1_KeyDown);
            this.ultraNumericEditor1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraNumericEditor1_KeyPress);
            this.ultraNumericEditor1.VisibleChanged += new System.EventHandler(this.ultraNumericEditor1_VisibleChanged);
            this.ultraNumericEditor1.DoubleClick += new System.EventHandler(this.ultraNumericEditor1_DoubleClick);
            this.ultraNumericEditor1.ValueChanged += new System.EventHandler(this.ultraNumericEditor1_ValueChanged);
            this.ultraNumericEditor1.Leave += new System.EventHandler(this.ultraNumericEditor1_Leave);
            // 
            // ultraComboEditor1
            // 
            tapUnitStyle.BorderAlpha = Infragistics.Win.Alpha.Transparent;
            tapUnitStyle.TextHAlign = Infragistics.Win.HAlign.Left;
            this.ultraComboEditor1.Appearance = tapUnitStyle;
            this.ultraComboEditor1.AutoSize = false;
            this.ultraComboEditor1.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ultraComboEditor1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.ultraComboEditor1.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2007;
            this.ultraComboEditor1.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.ultraComboEditor1.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
            this.ultraComboEditor1.DropDownListWidth = 90;
            this.ultraComboEditor1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ultraComboEditor1.Location = new System.Drawing.Point(129, 0);
            this.ultraComboEditor1.MaxLength = 3;
            this.ultraComboEditor1.Name = "ultraComboEditor1";
            this.ultraComboEditor1.NullText = "mo";
            this.ultraComboEditor1.Size = new System.Drawing.Size(23, 20);
            this.ultraComboEditor1.TabIndex = 4;
            this.ultraComboEditor1.SelectionChanged += new System.EventHandler(this.ultraComboEditor1_SelectionChanged);
            this.ultraComboEditor1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ultraComboEditor1_KeyPress);
            this.ultraComboEditor1.ValueChanged += new System.EventHandler(this.ultraComboEditor1_ValueChanged);
            // 
            // lblTestLen
            // 
            this.lblTestLen.AutoSize = true;
            this.lblTestLen.BackColor = System.Drawing.SystemColors.Control;
            this.lblTestLen.Location = new System.Drawing.Point(28, 4);
            this.lblTestLen.Name = "lblTestLen";
            this.lblTestLen.Size = new System.Drawing.Size(22, 16);
            this.lblTestLen.TabIndex = 6;
            this.lblTestLen.Text = "test";
            this.lblTestLen.Visible = false;
            // 
            // label1
            // 
            tappLabel.TextHAlign = Infragistics.Win.HAlign.Right;
            tappLabel.TextVAlign = Infragistics.Win.VAlign.Middle;
            this.label1.Appearance = tappLabel;
            this.label1.BackColor = System.Drawing.SystemColors.Window;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 20);
            this.label1.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.label1.TabIndex = 7;
            this.label1.Text = "#####################";
            this.label1.Visible = false;
            this.label1.WrapText = false;
            // 
            // DurationControl
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.ultraNumericEditor1);
            this.Controls.Add(this.lblTestLen);
            this.Controls.Add(this.ultraComboEditor1);
            this.Controls.Add(this.label1);
            this.Name = "DurationControl";
            this.Size = new System.Drawing.Size(148, 20);
            this.Resize += new System.EventHandler(this.DurationControl_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraComboEditor1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// components is created nowhere here, so the null check keeps disposal from failing;
        /// base.Dispose still runs either way.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

    }
}
