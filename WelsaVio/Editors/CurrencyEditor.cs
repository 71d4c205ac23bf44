using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using MelmeVex;
using BelteVel;
using MeldaNo;

namespace WelsaVio.Editors;

/// <summary>
/// Summary description for CurrencyEditor.
/// </summary>
public class CurrencyEditor: UserControl, IC1EmbeddedEditor
{
	/// <summary>
	/// Longest string form of a value the editor accepts; longer values are cut to this many
	/// characters.
	/// </summary>
	private const int TDCNMaxCostLen = 14;

	private Panel panel1;
	private C1NumericEdit c1NumericEdit1;
	private bool mInternallyChanging;
	private CultureInfo mCultureInfo;

	private C1FlexGrid mGrid;
	private double mOriginalValue;

	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components;

	#region Class Initialization
	public CurrencyEditor(C1FlexGrid grid)
	{
		// This call is required by the Windows.Forms Designer.
		InitializeComponent();

		mGrid = grid;

		this.BackColor = TDColor.MenuIconAreaExpandedGradientDark;
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
			mGrid = null;
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		this.panel1 = new System.Windows.Forms.Panel();
		this.c1NumericEdit1 = new C1.Win.C1Input.C1NumericEdit();
		this.panel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.c1NumericEdit1)).BeginInit();
		this.SuspendLayout();
		// 
		// panel1
		// 
		panel1.BackColor = System.Drawing.SystemColors.Window;
		panel1.Controls.Add(this.c1NumericEdit1);
		panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		panel1.DockPadding.Bottom = 1;
		panel1.DockPadding.Top = 1;
		panel1.Location = new System.Drawing.Point(1, 1);
		panel1.Name = "panel1";
		panel1.Size = new System.Drawing.Size(230, 18);
		panel1.TabIndex = 3;
		// 
		// c1NumericEdit1
		// 
		this.c1NumericEdit1.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.c1NumericEdit1.DataType = typeof(double);
		this.c1NumericEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.c1NumericEdit1.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
		this.c1NumericEdit1.Location = new System.Drawing.Point(0, 1);
		this.c1NumericEdit1.MaskInfo.StoredEmptyChar = '\0';
		this.c1NumericEdit1.MaxLength = 16;
		this.c1NumericEdit1.Name = "c1NumericEdit1";
		this.c1NumericEdit1.NumericInputKeys = ((C1.Win.C1Input.NumericInputKeyFlags)(120));
		this.c1NumericEdit1.ParseInfo.NumberStyle = ((C1.Win.C1Input.NumberStyleFlags)((((C1.Win.C1Input.NumberStyleFlags.AllowLeadingSign | C1.Win.C1Input.NumberStyleFlags.AllowParentheses) 
            | C1.Win.C1Input.NumberStyleFlags.AllowDecimalPoint) 
            | C1.Win.C1Input.NumberStyleFlags.AllowThousands) 
            | C1.Win.C1Input.NumberStyleFlags.AllowCurrencySymbol));
		this.c1NumericEdit1.Size = new System.Drawing.Size(230, 16);
		this.c1NumericEdit1.TabIndex = 3;
		this.c1NumericEdit1.Tag = null;
		this.c1NumericEdit1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.c1NumericEdit1.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
		this.c1NumericEdit1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.c1NumericEdit1_MouseMove);
		this.c1NumericEdit1.ValueChanged += new System.EventHandler(this.c1NumericEdit1_ValueChanged);
		// 
		// CurrencyEditor
		// 
		this.Controls.Add(panel1);
		this.DockPadding.All = 1;
		this.Name = "CurrencyEditor";
		this.Size = new System.Drawing.Size(232, 20);
		this.VisibleChanged += new System.EventHandler(this.CurrencyEditor_VisibleChanged);
		panel1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.c1NumericEdit1)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion
	#endregion Class Initialization

	
	/// <summary>
	/// The editor starts from the cell's value, kept in mOriginalValue so a cancel can restore it.
	/// </summary>
	public void C1EditorInitialize(object Value, System.Collections.IDictionary editorAttributes)
	{
		Logger.EnteringMethod();

		CultureInfo culture = mCultureInfo ?? CultureInfo.CurrentCulture;
		double.TryParse(Convert.ToString(Value, culture), NumberStyles.Currency, culture, out mOriginalValue);

		c1NumericEdit1.Value = mOriginalValue;

		Logger.ExitingMethod();
	}

	/// <summary>
	/// Returns the formatted text rather than the double held in Value.
	/// </summary>
	public object C1EditorGetValue()
	{
		object result = "";
		result = c1NumericEdit1.Text;
		return result;
	}

	/// <summary>
	/// Throws if o is null or not a boxed double.
	/// </summary>
	public void C1EditorSetValue(object o)
	{
		c1NumericEdit1.Value = (double)o;
	}

	public bool C1EditorValueIsValid()
	{
		return true;
	}

	/// <summary>
	/// Always returns None.
	/// </summary>
	public UITypeEditorEditStyle C1EditorGetStyle()
	{
		return UITypeEditorEditStyle.None;
	}

	/// <summary>
	/// Updates the boundaries and location off this edit control.
	/// </summary>
	public void C1EditorUpdateBounds(Rectangle rc)
	{
		Bounds = rc;
	}

	/// <summary>
	/// Returns true if the key stroke passed in should end the current cell edit session.
	/// </summary>
	public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			return true;
		}

		if (e.KeyCode == Keys.Left)
		{
			return false;
		}

		if (e.KeyCode == Keys.Right)
		{
			return false;
		}

		if (e.KeyCode == Keys.Up)
		{
			return false;
		}

		if (e.KeyCode == Keys.Down)
		{
			return false;
		}

		return false;
	}

	/// <summary>
	/// Alignment of text in the grid cell.  Not supported by this editor.
	/// </summary>
	public string C1EditorFormat(object value, string mask)
	{
		return "";
	}

	#region Properties
	public CultureInfo tdpProjectCulture
	{
		get => mCultureInfo;
		set
		{
			mCultureInfo = value;
			// A null culture lets the control follow the user's current culture; otherwise its
			// LCID fixes separators and currency symbol.
			if (mCultureInfo == null)  // Use current culture
			{
				c1NumericEdit1.UserCultureOverride = true;
			}
			else
			{
				c1NumericEdit1.Culture = mCultureInfo.LCID;
				c1NumericEdit1.UserCultureOverride = false;
			}
		}
	}
	#endregion

	#region Event Handlers


	/// <summary>
	/// Cancels the current edit by resetting the value to its original value.
	/// </summary>
	private void cancelEdit()
	{
		c1NumericEdit1.Value = mOriginalValue;
	}
	private void c1NumericEdit1_ValueChanged(object sender, System.EventArgs e)
	{
		if (!this.mInternallyChanging)
		{
			// The limit applies to the value's default string form, not to the formatted currency
			// text.
			string str = c1NumericEdit1.Value.ToString();
			object obj = c1NumericEdit1.Value;
			
			// Example: 123456789.123456 is 16 characters, so it is cut to 123456789.1234 and
			// written back.
			if (str.Length > TDCNMaxCostLen)
			{
				// Stops the write-back from retriggering this truncation; the flag is reset at the
				// end of every call.
				mInternallyChanging = true;
				str = str.Substring(0, TDCNMaxCostLen);
				obj = (object)Convert.ToDouble(str);
				c1NumericEdit1.Value = obj;
			}
		}
		mInternallyChanging = false;
	}

	private void CurrencyEditor_VisibleChanged(object sender, System.EventArgs e)
	{

	}
	#endregion

	private void c1NumericEdit1_MouseMove(object sender, MouseEventArgs e)
	{
	}
}
