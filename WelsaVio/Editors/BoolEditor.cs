/*
 * Grid cell editor that shows one checkbox for a boolean value, hosted by a C1FlexGrid through
 * IC1EmbeddedEditor. The grid calls C1EditorInitialize with the cell value when editing starts. It
 * reads or sets the checkbox through C1EditorGetValue and C1EditorSetValue. It asks
 * C1EditorKeyDownFinishEdit whether a key ends the edit. The checkbox change event reaches
 * changedValue only when the change did not come from initialization.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using BelteVel;
using MeldaNo;

namespace WelsaVio.Editors;

/// <summary>
/// Summary description for BoolEditor.
/// </summary>
public class BoolEditor: UserControl, IC1EmbeddedEditor
{
	/// <summary>
	/// Set during initialization so the CheckedValueChanged handler can tell a programmatic change
	/// from a user click.
	/// </summary>
	private bool mInternallyChanging;
	private C1FlexGrid mGrid;
	/// <summary>
	/// Checkbox state captured at the start of the edit.
	/// </summary>
	private bool mOriginalState;

	private Panel panel1;
	private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private Container components;

	public BoolEditor(C1FlexGrid grid)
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
		this.panel1 = new Panel();
		this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
		panel1.SuspendLayout();
		this.SuspendLayout();
		panel1.BackColor = SystemColors.Window;
		panel1.Controls.Add(this.ultraCheckEditor1);
		panel1.Dock = DockStyle.Fill;
		panel1.Font = new Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		panel1.Location = new Point(1, 1);
		panel1.Name = "panel1";
		panel1.Size = new Size(38, 22);
		panel1.TabIndex = 1;
		// 
		// ultraCheckEditor1
		// 
		this.ultraCheckEditor1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVista;
		this.ultraCheckEditor1.CheckAlign = ContentAlignment.MiddleCenter;
		this.ultraCheckEditor1.Dock = DockStyle.Fill;
		this.ultraCheckEditor1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
		this.ultraCheckEditor1.Location = new Point(0, 0);
		this.ultraCheckEditor1.Name = "ultraCheckEditor1";
		this.ultraCheckEditor1.Size = new Size(38, 22);
		this.ultraCheckEditor1.TabIndex = 0;
		this.ultraCheckEditor1.CheckedValueChanged += new System.EventHandler(this.ultraCheckEditor1_CheckedValueChanged);
		// 
		// BoolEditor
		// 
		this.BackColor = SystemColors.Window;
		this.Controls.Add(this.panel1);
		this.DockPadding.All = 1;
		this.Name = "BoolEditor";
		this.Size = new Size(40, 24);
		this.VisibleChanged += new System.EventHandler(this.BoolEditor_VisibleChanged);
		this.MouseMove += new MouseEventHandler(this.BoolEditor_MouseMove);
		panel1.ResumeLayout(false);
		this.ResumeLayout(false);
	}
	#endregion

	#region IC1EmbeddedEditor memebers
	/// <summary>
	/// The incoming value is applied to the checkbox; anything that is not a bool counts as false.
	/// </summary>
	public void C1EditorInitialize(object value, System.Collections.IDictionary editorAttributes)
	{
		Logger.EnteringMethod();

		mInternallyChanging = true;
		// Default to false
		mOriginalState = value is bool b && b;
		ultraCheckEditor1.Checked = mOriginalState;
		
		Logger.ExitingMethod();
	}

	public object C1EditorGetValue()
	{
		bool result = false;
		result = ultraCheckEditor1.Checked;
		return result;
	}

	public void C1EditorSetValue(object o)
	{
		// The unboxing cast throws if o is null or is not a bool.
		ultraCheckEditor1.Checked = (bool)o;
	}

	public bool C1EditorValueIsValid()
	{
		return true;
	}

	public UITypeEditorEditStyle C1EditorGetStyle()
	{
		return UITypeEditorEditStyle.None;
	}

	public void C1EditorUpdateBounds(Rectangle rc)
	{
		Bounds = rc;
	}

	public bool C1EditorKeyDownFinishEdit(KeyEventArgs e)
	{
		// Only Return finishes the edit; the arrow keys and every other key return false.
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

	#region EventHandlers
	private void changedValue()
	{
	}

	private void cancelEdit()
	{
	}
	private void ultraCheckEditor1_CheckedValueChanged(object sender, System.EventArgs e)
	{
		if (!mInternallyChanging)
		{
			changedValue();
		}
	}
	private void BoolEditor_VisibleChanged(object sender, System.EventArgs e)
	{
	}
	private void BoolEditor_MouseMove(object sender, MouseEventArgs e)
	{
	}
	#endregion
}
