using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using MelmeVex;
using BelteVel;
using MeldaNo;

namespace WelsaVio.Editors;

/// <summary>
/// Drop-down grid cell editor for culture names.
/// </summary>
public class CultureEditor : UserControl, IC1EmbeddedEditor
{
	#region Class Initialization
	private System.ComponentModel.Container components;

	private UltraComboEditor comboBox1;

	public CultureEditor(C1FlexGrid grid)
	{
		// Any failure during setup is reported to the user instead of propagating, which can leave
		// a partly built editor.
		try
		{
			InitializeComponent();

			mGrid = grid;

			this.BackColor = TDColor.MenuIconAreaExpandedGradientDark;

			// The culture list is built here and its names are added to the combo box.
			CultureInfo[] info = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
			ArrayList list = new ArrayList(info.Length);
			foreach (CultureInfo ci in info)
			{
				comboBox1.Items.Add(ci.Name);
			}

			comboBox1.SortStyle = ValueListSortStyle.Ascending;

			mDelegateOnMouseWheel = new MouseEventHandler(tdmOnMouseWheel);
			comboBox1.MouseWheel += mDelegateOnMouseWheel;
		}
		catch (Exception x)
		{
			TDMessageBox.Show("~~GeneralExceptionMsgID", "PriorityEditor method in file PriorityEditor.cs. Error:" + x.Message);
		}
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			// Uses the same delegate instance that was added in the constructor, so the wheel
			// handler is actually removed.
			comboBox1.MouseWheel -= this.mDelegateOnMouseWheel;
			if (components != null)
			{
				components.Dispose();
			}

			mGrid = null;
		}
		base.Dispose(disposing);
	}

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
		this.comboBox1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
		((System.ComponentModel.ISupportInitialize)(this.comboBox1)).BeginInit();
		this.SuspendLayout();
		// 
		// comboBox1
		// 
		appearance2.BackColor = System.Drawing.SystemColors.Window;
		this.comboBox1.Appearance = appearance2;
		this.comboBox1.AutoComplete = true;
		this.comboBox1.AutoSize = false;
		this.comboBox1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
		this.comboBox1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
		this.comboBox1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
		this.comboBox1.Location = new System.Drawing.Point(4, 0);
		this.comboBox1.Name = "comboBox1";
		this.comboBox1.Size = new System.Drawing.Size(224, 21);
		this.comboBox1.TabIndex = 0;
		this.comboBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.comboBox1_MouseMove);
		this.comboBox1.ValueChanged += new System.EventHandler(this.comboBox1_ValueChanged);
		// 
		// PriorityEditor
		// 
		this.Controls.Add(this.comboBox1);
		this.Name = "PriorityEditor";
		this.Size = new System.Drawing.Size(232, 21);
		this.VisibleChanged += new System.EventHandler(this.PriorityEditor_VisibleChanged);
		((System.ComponentModel.ISupportInitialize)(this.comboBox1)).EndInit();
		this.ResumeLayout(false);

	}
	#endregion Class Initialization

	/// <summary>
	/// True when this editor is setting the value internally.  Cell Change Events
	/// handle this special case.
	/// </summary>
	private bool mInternallyChangingValue;

	/// <summary>
	/// Holds the text of this cell's prev val on start of edit.
	/// </summary>
	private string mOriginalText = "";

	private MouseEventHandler mDelegateOnMouseWheel;
	private C1FlexGrid mGrid;

	#region IC1EmbeddedEditor Members
	public void C1EditorInitialize(object value, IDictionary editorAttributes)
	{
		// Guards the combo's change handler while the original text is pushed in; the flag is
		// cleared again on the way out.
		mInternallyChangingValue = true;

		// A null cell value is shown as an empty string; any other value must be a string or the
		// cast throws.
		if (value == null)
		{
			mOriginalText = "";
		}
		else
		{
			mOriginalText = (string)value;
		}
		comboBox1.Text = mOriginalText;

		mInternallyChangingValue = false;
	}

	/// <summary>
	/// Returns the typed text, which may be any text and not necessarily a culture name.
	/// </summary>
	public object C1EditorGetValue()
	{
		string result = "";
		result = comboBox1.Text;
		return result;
	}

	public void C1EditorSetValue(object o)
	{
		comboBox1.Text = (string)o;
	}

	public bool C1EditorValueIsValid()
	{
		return true;
	}

	/// <summary>
	/// Returns the edit style. 
	/// </summary>
	public UITypeEditorEditStyle C1EditorGetStyle()
	{
		return UITypeEditorEditStyle.None;
	}

	/// <summary>
	/// The combo fills the editor, one pixel shorter than the cell; for a 20-pixel row it gets 19.
	/// </summary>
	public void C1EditorUpdateBounds(Rectangle rc)
	{
		Bounds = rc;
		comboBox1.Top = 0;
		comboBox1.Left = 0;
		comboBox1.Height = rc.Height - 1;
		comboBox1.Width = rc.Width;
	}

	/// <summary>
	/// Only Return ends the edit; arrows stay in the editor so they can move through the list.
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

	public string C1EditorFormat(object value, string mask)
	{
		return "";
	}
	#endregion

	#region Event Handlers

	/// <summary>
	/// Cancels the current edit by resetting the text to its original value.
	/// </summary>
	private void cancelEdit()
	{
		comboBox1.Text = mOriginalText;
	}

	private void comboBox1_ValueChanged(object sender, System.EventArgs e)
	{
		if (!mInternallyChangingValue)
		{
			_ = comboBox1.SelectedItem;
		}
	}


	#endregion

	private void PriorityEditor_VisibleChanged(object sender, System.EventArgs e)
	{

	}

	private void comboBox1_MouseMove(object sender, MouseEventArgs e)
	{
	}

	#region Utilities
	public void tdmOnMouseWheel(object sender, MouseEventArgs e)
	{
	}
	#endregion
}
