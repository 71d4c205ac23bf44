using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DorveNex;
using GaldaBex;

namespace BelteVel.Forms
{
	/// <summary>
	/// Summary description for Basecamp Settings.
	/// </summary>
	public class BasecampSettings : System.Windows.Forms.Form
	{
		#region Instance Variables

		/// <summary>
		/// Set once in the constructor and read by both initialisers, matchDefaults and the OK
		/// handler. It is never replaced while the dialog is open.
		/// </summary>
		private IWorkspace mWorkspace = null;  // either the current workspace or null if there isn't one

		#endregion  // END:  Instance Variables section
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private FenvoVan.Banner banner1;
		private C1.Win.C1Input.C1Button buttonOK;
		private C1.Win.C1Input.C1Button buttonCancel;
		/// <summary>
		/// Each group box is its own container, so the list and item radio buttons are exclusive
		/// only within their own group.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Its Checked state, read only in buttonOK_Click, decides whether the configuration
		/// defaults are overwritten and saved.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxDefault;
		/// <summary>
		/// The two five-button groups below are each filled by one switch at start-up. Each switch
		/// sets exactly one button in its group, so each group starts with one choice made.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonTodoListAppendFinish;
		private System.Windows.Forms.RadioButton radioButtonTodoListAppendStart;
		private System.Windows.Forms.RadioButton radioButtonTodoListPrependFinish;
		private System.Windows.Forms.RadioButton radioButtonTodoListNoDate;
		private System.Windows.Forms.RadioButton radioButtonTodoListPrependStart;
		private System.Windows.Forms.RadioButton radioButtonTodoItemAppendFinish;
		private System.Windows.Forms.RadioButton radioButtonTodoItemPrependStart;
		private System.Windows.Forms.RadioButton radioButtonTodoItemAppendStart;
		private System.Windows.Forms.RadioButton radioButtonTodoItemNoDate;
		private System.Windows.Forms.RadioButton radioButtonTodoItemPrependFinish;

		/// <summary>
		/// iw may be null when no workspace is open; the dialog then edits only the saved defaults.
		/// </summary>
		public BasecampSettings(IWorkspace iw)
		{
			InitializeComponent();

			this.Icon = FenvoVan.CommonImages.ActiveIcon;

			// Assigned before the three calls below because all of them read it. If they ran first
			// they would treat the dialog as having no workspace and show only the defaults.
			mWorkspace = iw;
			// Both initialisers and matchDefaults read the workspace and configuration, not each
			// other's controls, so their order here does not change what is shown.
			initTodoListRadioButtons();
			initTodoItemRadioButtons();
			matchDefaults();		}

		private void initTodoListRadioButtons()
		// initializes the TodoList radio buttons based on the current workspace
		// TodoListDateFormatting, falling back on the BasecampConfiguration.
		// TodoListDateFormattingDefault if the current workspace isn't available
		{
			// The default is read even when a workspace exists, and the workspace value then
			// replaces it. With iw null the dialog opens on the saved default.
			BasecampConfiguration.DateTimeFormatting calcTodoListDefault = BasecampConfiguration.TodoListDateFormattingDefault;
			BasecampConfiguration.DateTimeFormatting calcTodoList = calcTodoListDefault;
			if(mWorkspace != null)
				calcTodoList = mWorkspace.TodoListDateFormatting;

			// A workspace holding Hide lands in the default branch and shows No Date, and
			// getTodoListValue turns No Date back into Hide. Any other value without a button also
			// shows as No Date and comes back from OK as Hide.
			switch(calcTodoList)
			{
				case BasecampConfiguration.DateTimeFormatting.PrependStart:
					radioButtonTodoListPrependStart.Checked = true;
					break;
				case BasecampConfiguration.DateTimeFormatting.PrependFinish:
					radioButtonTodoListPrependFinish.Checked = true;
					break;
				case BasecampConfiguration.DateTimeFormatting.AppendStart:
					radioButtonTodoListAppendStart.Checked = true;
					break;
				case BasecampConfiguration.DateTimeFormatting.AppendFinish:
					radioButtonTodoListAppendFinish.Checked = true;
					break;
				// NoFormatting, and any value without a button of its own, shows as No Date.
				default:
					radioButtonTodoListNoDate.Checked = true;
					break;
			}
		}

		/// <summary>
		/// Mirrors initTodoListRadioButtons for the second group, with its own workspace property
		/// and its own default.
		/// </summary>
		private void initTodoItemRadioButtons()
		// initializes the TodoItem radio buttons based on the current workspace
		// TodoItemDateFormatting, falling back on the BasecampConfiguration.
		// TodoItemDateFormattingDefault if the current workspace isn't available
		{
			BasecampConfiguration.DateTimeFormatting calcTodoItemDefault = BasecampConfiguration.TodoItemDateFormattingDefault;
			BasecampConfiguration.DateTimeFormatting calcTodoItem = calcTodoItemDefault;
			if(mWorkspace != null)
				calcTodoItem = mWorkspace.TodoItemDateFormatting;

			switch(calcTodoItem)
			{
				case BasecampConfiguration.DateTimeFormatting.PrependStart:
					radioButtonTodoItemPrependStart.Checked = true;
					break;
				case BasecampConfiguration.DateTimeFormatting.PrependFinish:
					radioButtonTodoItemPrependFinish.Checked = true;
					break;
				case BasecampConfiguration.DateTimeFormatting.AppendStart:
					radioButtonTodoItemAppendStart.Checked = true;
					break;
				case BasecampConfiguration.DateTimeFormatting.AppendFinish:
					radioButtonTodoItemAppendFinish.Checked = true;
					break;
				default:
					radioButtonTodoItemNoDate.Checked = true;
					break;
			}
		}

		private void matchDefaults()
		// does what the name implies, forcing Save as Default unless non-default values are returned
		{
			// With no workspace there is nothing to apply the choice to, so saving as default is
			// the only effect OK can have. The box is forced on and locked.
			if(mWorkspace == null)
			{
				checkBoxDefault.Checked = true;
				checkBoxDefault.Enabled = false;
				return;
			}
			// The box is pre-checked only when both workspace values already equal the saved
			// defaults. If either differs it stays unchecked, so OK changes just this workspace
			// unless the user ticks it.
			if(mWorkspace.TodoListDateFormatting == BasecampConfiguration.TodoListDateFormattingDefault &&
					mWorkspace.TodoItemDateFormatting == BasecampConfiguration.TodoItemDateFormattingDefault)
				checkBoxDefault.Checked = true;
		}

		/// <summary>
		/// Only one button in the group can be checked, so the order of the tests does not change
		/// the result. OK calls this once for the defaults and once for the workspace, and both
		/// calls give the same value.
		/// </summary>
		private BasecampConfiguration.DateTimeFormatting getTodoListValue()
		// returns the Todo List value based on the radio buttons selected
		{
			if(radioButtonTodoListPrependStart.Checked)
				return BasecampConfiguration.DateTimeFormatting.PrependStart;
			if(radioButtonTodoListPrependFinish.Checked)
				return BasecampConfiguration.DateTimeFormatting.PrependFinish;
			if(radioButtonTodoListAppendStart.Checked)
				return BasecampConfiguration.DateTimeFormatting.AppendStart;
			if(radioButtonTodoListAppendFinish.Checked)
				return BasecampConfiguration.DateTimeFormatting.AppendFinish;
			// Reached for No Date and also when no button in the group is checked, so a value is
			// always returned.
			return BasecampConfiguration.DateTimeFormatting.Hide;
		}

		/// <summary>
		/// Mirrors getTodoListValue for the item group, with No Date again mapped to Hide.
		/// </summary>
		private BasecampConfiguration.DateTimeFormatting getTodoItemValue()
		// returns the Todo Item value based on the radio buttons selected
		{
			if(radioButtonTodoItemPrependStart.Checked)
				return BasecampConfiguration.DateTimeFormatting.PrependStart;
			if(radioButtonTodoItemPrependFinish.Checked)
				return BasecampConfiguration.DateTimeFormatting.PrependFinish;
			if(radioButtonTodoItemAppendStart.Checked)
				return BasecampConfiguration.DateTimeFormatting.AppendStart;
			if(radioButtonTodoItemAppendFinish.Checked)
				return BasecampConfiguration.DateTimeFormatting.AppendFinish;
			return BasecampConfiguration.DateTimeFormatting.Hide;
		}

		/// <summary>
		/// Example: a workspace is open, the user picks Append Start for lists and No Date for
		/// items, and leaves the box unchecked. The workspace gets AppendStart and Hide, and the
		/// configuration is untouched.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// write out the current settings into the configuration file if "Save as Default" is checked
			if(checkBoxDefault.Checked)
			{
				// Defaults are written and saved before the workspace is touched. With no
				// workspace this is the only place the choice ends up.
				BasecampConfiguration.TodoListDateFormattingDefault = getTodoListValue();
				BasecampConfiguration.TodoItemDateFormattingDefault = getTodoItemValue();
				// If SaveXML throws, the exception leaves this handler. The workspace assignments
				// below then do not run and Close is not reached from here.
				BasecampConfiguration.SaveXML();
			}

			// set the current workspace
			if(mWorkspace != null)
			{
				// Runs after the defaults are saved, so with the box checked the workspace and the
				// configuration end with the same pair.
				mWorkspace.TodoListDateFormatting = getTodoListValue();
				mWorkspace.TodoItemDateFormatting = getTodoItemValue();
			}

			// The button's DialogResult is OK, so a modal caller sees OK. Cancel has no handler
			// and writes nothing.
			this.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				// InitializeComponent never assigns components, so it is null here and this check
				// keeps Dispose from throwing.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Called whether disposing is true or false, so the form and its child controls are
			// always released by the base class.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.banner1 = new FenvoVan.Banner();
			this.buttonOK = new C1.Win.C1Input.C1Button();
			this.buttonCancel = new C1.Win.C1Input.C1Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.checkBoxDefault = new System.Windows.Forms.CheckBox();
			this.radioButtonTodoListPrependStart = new System.Windows.Forms.RadioButton();
			this.radioButtonTodoListPrependFinish = new System.Windows.Forms.RadioButton();
			this.radioButtonTodoListAppendStart = new System.Windows.Forms.RadioButton();
			this.radioButtonTodoListAppendFinish = new System.Windows.Forms.RadioButton();
			this.radioButtonTodoListNoDate = new System.Windows.Forms.RadioButton();
			this.radioButtonTodoItemPrependStart = new System.Windows.Forms.RadioButton();
			this.radioButtonTodoItemNoDate = new System.Windows.Forms.RadioButton();
			this.radioButtonTodoItemPrependFinish = new System.Windows.Forms.RadioButton();
			this.radioButtonTodoItemAppendStart = new System.Windows.Forms.RadioButton();
			this.radioButtonTodoItemAppendFinish = new System.Windows.Forms.RadioButton();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.banner1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(436, 70);
			this.panel1.TabIndex = 0;
			// 
			// banner1
			// 
			this.banner1.AutoSize = true;
			this.banner1.BackColor = System.Drawing.Color.White;
			this.banner1.DisplayText = "More about Basecamp Settings";
			this.banner1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.banner1.Location = new System.Drawing.Point(0, 0);
			this.banner1.Name = "banner1";
			this.banner1.Size = new System.Drawing.Size(436, 70);
			this.banner1.TabIndex = 1;
			this.banner1.TabStop = false;
			this.banner1.URI = new System.Uri("http://www.vendor.example/support/BasecampSettings.html", System.UriKind.Absolute);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(240, 426);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(87, 27);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(335, 426);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(87, 27);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonTodoListAppendFinish);
			this.groupBox1.Controls.Add(this.radioButtonTodoListAppendStart);
			this.groupBox1.Controls.Add(this.radioButtonTodoListPrependFinish);
			this.groupBox1.Controls.Add(this.radioButtonTodoListNoDate);
			this.groupBox1.Controls.Add(this.radioButtonTodoListPrependStart);
			this.groupBox1.Location = new System.Drawing.Point(28, 92);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(380, 115);
			this.groupBox1.TabIndex = 7;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Todo List Date Information";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.radioButtonTodoItemAppendFinish);
			this.groupBox2.Controls.Add(this.radioButtonTodoItemPrependStart);
			this.groupBox2.Controls.Add(this.radioButtonTodoItemAppendStart);
			this.groupBox2.Controls.Add(this.radioButtonTodoItemNoDate);
			this.groupBox2.Controls.Add(this.radioButtonTodoItemPrependFinish);
			this.groupBox2.Location = new System.Drawing.Point(28, 255);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(380, 115);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Todo Item Date Information";
			// 
			// checkBoxDefault
			// 
			this.checkBoxDefault.AutoSize = true;
			this.checkBoxDefault.Location = new System.Drawing.Point(28, 431);
			this.checkBoxDefault.Name = "checkBoxDefault";
			this.checkBoxDefault.Size = new System.Drawing.Size(108, 19);
			this.checkBoxDefault.TabIndex = 8;
			this.checkBoxDefault.Text = "Save as Default";
			this.checkBoxDefault.UseVisualStyleBackColor = true;
			// 
			// radioButtonTodoListPrependStart
			// 
			this.radioButtonTodoListPrependStart.AutoSize = true;
			this.radioButtonTodoListPrependStart.Location = new System.Drawing.Point(120, 38);
			this.radioButtonTodoListPrependStart.Name = "radioButtonTodoListPrependStart";
			this.radioButtonTodoListPrependStart.Size = new System.Drawing.Size(99, 19);
			this.radioButtonTodoListPrependStart.TabIndex = 0;
			this.radioButtonTodoListPrependStart.TabStop = true;
			this.radioButtonTodoListPrependStart.Text = "Prepend Start";
			this.radioButtonTodoListPrependStart.UseVisualStyleBackColor = true;
			// 
			// radioButtonTodoListPrependFinish
			// 
			this.radioButtonTodoListPrependFinish.AutoSize = true;
			this.radioButtonTodoListPrependFinish.Location = new System.Drawing.Point(120, 63);
			this.radioButtonTodoListPrependFinish.Name = "radioButtonTodoListPrependFinish";
			this.radioButtonTodoListPrependFinish.Size = new System.Drawing.Size(104, 19);
			this.radioButtonTodoListPrependFinish.TabIndex = 0;
			this.radioButtonTodoListPrependFinish.TabStop = true;
			this.radioButtonTodoListPrependFinish.Text = "Prepend Finish";
			this.radioButtonTodoListPrependFinish.UseVisualStyleBackColor = true;
			// 
			// radioButtonTodoListAppendStart
			// 
			this.radioButtonTodoListAppendStart.AutoSize = true;
			this.radioButtonTodoListAppendStart.Location = new System.Drawing.Point(245, 38);
			this.radioButtonTodoListAppendStart.Name = "radioButtonTodoListAppendStart";
			this.radioButtonTodoListAppendStart.Size = new System.Drawing.Size(97, 19);
			this.radioButtonTodoListAppendStart.TabIndex = 0;
			this.radioButtonTodoListAppendStart.TabStop = true;
			this.radioButtonTodoListAppendStart.Text = "Append Start";
			this.radioButtonTodoListAppendStart.UseVisualStyleBackColor = true;
			// 
			// radioButtonTodoListAppendFinish
			// 
			this.radioButtonTodoListAppendFinish.AutoSize = true;
			this.radioButtonTodoListAppendFinish.Location = new System.Drawing.Point(245, 63);
			this.radioButtonTodoListAppendFinish.Name = "radioButtonTodoListAppendFinish";
			this.radioButtonTodoListAppendFinish.Size = new System.Drawing.Size(102, 19);
			this.radioButtonTodoListAppendFinish.TabIndex = 0;
			this.radioButtonTodoListAppendFinish.TabStop = true;
			this.radioButtonTodoListAppendFinish.Text = "Append Finish";
			this.radioButtonTodoListAppendFinish.UseVisualStyleBackColor = true;
			// 
			// radioButtonTodoListNoDate
			// 
			this.radioButtonTodoListNoDate.AutoSize = true;
			this.radioButtonTodoListNoDate.Location = new System.Drawing.Point(21, 47);
			this.radioButtonTodoListNoDate.Name = "radioButtonTodoListNoDate";
			this.radioButtonTodoListNoDate.Size = new System.Drawing.Size(70, 19);
			this.radioButtonTodoListNoDate.TabIndex = 0;
			this.radioButtonTodoListNoDate.TabStop = true;
			this.radioButtonTodoListNoDate.Text = "No Date";
			this.radioButtonTodoListNoDate.UseVisualStyleBackColor = true;
			// 
			// radioButtonTodoItemPrependStart
			// 
			this.radioButtonTodoItemPrependStart.AutoSize = true;
			this.radioButtonTodoItemPrependStart.Location = new System.Drawing.Point(120, 45);
			this.radioButtonTodoItemPrependStart.Name = "radioButtonTodoItemPrependStart";
			this.radioButtonTodoItemPrependStart.Size = new System.Drawing.Size(99, 19);
			this.radioButtonTodoItemPrependStart.TabIndex = 0;
			this.radioButtonTodoItemPrependStart.TabStop = true;
			this.radioButtonTodoItemPrependStart.Text = "Prepend Start";
			this.radioButtonTodoItemPrependStart.UseVisualStyleBackColor = true;
			// 
			// radioButtonTodoItemNoDate
			// 
			this.radioButtonTodoItemNoDate.AutoSize = true;
			this.radioButtonTodoItemNoDate.Location = new System.Drawing.Point(21, 54);
			this.radioButtonTodoItemNoDate.Name = "radioButtonTodoItemNoDate";
			this.radioButtonTodoItemNoDate.Size = new System.Drawing.Size(70, 19);
			this.radioButtonTodoItemNoDate.TabIndex = 0;
			this.radioButtonTodoItemNoDate.TabStop = true;
			this.radioButtonTodoItemNoDate.Text = "No Date";
			this.radioButtonTodoItemNoDate.UseVisualStyleBackColor = true;
			// 
			// radioButtonTodoItemPrependFinish
			// 
			this.radioButtonTodoItemPrependFinish.AutoSize = true;
			this.radioButtonTodoItemPrependFinish.Location = new System.Drawing.Point(120, 70);
			this.radioButtonTodoItemPrependFinish.Name = "radioButtonTodoItemPrependFinish";
			this.radioButtonTodoItemPrependFinish.Size = new System.Drawing.Size(104, 19);
			this.radioButtonTodoItemPrependFinish.TabIndex = 0;
			this.radioButtonTodoItemPrependFinish.TabStop = true;
			this.radioButtonTodoItemPrependFinish.Text = "Prepend Finish";
			this.radioButtonTodoItemPrependFinish.UseVisualStyleBackColor = true;
			// 
			// radioButtonTodoItemAppendStart
			// 
			this.radioButtonTodoItemAppendStart.AutoSize = true;
			this.radioButtonTodoItemAppendStart.Location = new System.Drawing.Point(245, 45);
			this.radioButtonTodoItemAppendStart.Name = "radioButtonTodoItemAppendStart";
			this.radioButtonTodoItemAppendStart.Size = new System.Drawing.Size(97, 19);
			this.radioButtonTodoItemAppendStart.TabIndex = 0;
			this.radioButtonTodoItemAppendStart.TabStop = true;
			this.radioButtonTodoItemAppendStart.Text = "Append Start";
			this.radioButtonTodoItemAppendStart.UseVisualStyleBackColor = true;
			// 
			// radioButtonTodoItemAppendFinish
			// 
			this.radioButtonTodoItemAppendFinish.AutoSize = true;
			this.radioButtonTodoItemAppendFinish.Location = new System.Drawing.Point(245, 70);
			this.radioButtonTodoItemAppendFinish.Name = "radioButtonTodoItemAppendFinish";
			this.radioButtonTodoItemAppendFinish.Size = new System.Drawing.Size(102, 19);
			this.radioButtonTodoItemAppendFinish.TabIndex = 0;
			this.radioButtonTodoItemAppendFinish.TabStop = true;
			this.radioButtonTodoItemAppendFinish.Text = "Append Finish";
			this.radioButtonTodoItemAppendFinish.UseVisualStyleBackColor = true;
			// 
			// BasecampSettings
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(436, 470);
			this.Controls.Add(this.checkBoxDefault);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BasecampSettings";
			this.Text = "Basecamp Settings";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
