/*
 * Shows the log file at Logger.Path in a read-only rich text box and offers a Copy item on its
 * context menu. On Load, captions come from UIConfiguration, the file is read, a 100 ms timer is
 * started and the menu is attached. The Win32 HideCaret call runs again on mouse enter, mouse
 * down, mouse up, text change and the first timer tick, hiding the caret after each of these
 * events. Load and copy failures are written to Logger and are not shown to the user.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using MelmeVex;
using GaldaBex;
using MeldaNo;
using MinoNor;
using FenvoVan;

namespace BelteVel.Forms
{
	/// <summary>
	/// Read-only view of the file at Logger.Path with a Copy menu. The text caret is hidden so the
	/// box acts as a display, not an editor.
	/// </summary>
	public sealed class SynchLogViewer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RichTextBox rtfSynchLog;
		private Infragistics.Win.Misc.UltraButton btnOK;
		private System.Windows.Forms.Label lblLogEntryCaption;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenu popUpMenu;

		/// <summary>
		/// Win32 HideCaret takes the window handle of the control that owns the caret; every caller
		/// here ignores the int it returns.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="HideCaret")]
		
		public static extern int HideCaret(IntPtr hwnd);
		
		public SynchLogViewer()
		{
			InitializeComponent();
            this.Icon = FenvoVan.CommonImages.ActiveIcon;
		}

		protected override void Dispose(bool disposing )
		{
			if(disposing)
			{
				if(components !=null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblLogEntryCaption = new System.Windows.Forms.Label();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.rtfSynchLog = new System.Windows.Forms.RichTextBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblLogEntryCaption);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.rtfSynchLog);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(537, 297);
			this.panel1.TabIndex = 0;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// lblLogEntryCaption
			// 
			this.lblLogEntryCaption.Location = new System.Drawing.Point(21, 16);
			this.lblLogEntryCaption.Name = "lblLogEntryCaption";
			this.lblLogEntryCaption.Size = new System.Drawing.Size(331, 13);
			this.lblLogEntryCaption.TabIndex = 2;
			this.lblLogEntryCaption.Text = "Log entries from the last automatic synchronization.";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOK.Location = new System.Drawing.Point(413, 259);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(101, 26);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "ultraButton1";
			// 
			// rtfSynchLog
			// 
			this.rtfSynchLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.rtfSynchLog.Location = new System.Drawing.Point(20, 34);
			this.rtfSynchLog.Name = "rtfSynchLog";
			this.rtfSynchLog.ReadOnly = true;
			this.rtfSynchLog.Size = new System.Drawing.Size(500, 216);
			this.rtfSynchLog.TabIndex = 0;
			this.rtfSynchLog.Text = "";
			this.rtfSynchLog.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rtfSynchLog_MouseDown);
			this.rtfSynchLog.TextChanged += new System.EventHandler(this.rtfSynchLog_TextChanged);
			this.rtfSynchLog.MouseEnter += new System.EventHandler(this.rtfSynchLog_MouseEnter);
			this.rtfSynchLog.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rtfSynchLog_MouseUp);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// SynchLogViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(537, 297);
			this.Controls.Add(this.panel1);
			this.Name = "SynchLogViewer";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.SynchLogViewer_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void SynchLogViewer_Load(object sender, System.EventArgs e)
		{
			tdinLoadResources();
			tdinLoadLogFile();
			// The timer fires one delayed HideCaret after the form has loaded, because timer1_Tick
			// disables it on its first tick.
			this.timer1.Interval = 100;
			this.timer1.Enabled = true;

            //  Initialize the popup menu and attach it to rtfSynchLog
            this.popUpMenu = new ContextMenu();
            // The menu is built after the file has loaded, and Copy is its only item.
            this.popUpMenu.MenuItems.Add(GaldaBex.UIConfiguration.MenuCopy, new System.EventHandler(this.copy_Clicked));
            this.rtfSynchLog.ContextMenu = this.popUpMenu;          
		}
		
		private void tdinLoadResources()
		{
			this.Text = GaldaBex.BaseConfiguration.IntelliGanttDisplayName;
			btnOK.Text = GaldaBex.UIConfiguration.SynchLogViewerOK;
			lblLogEntryCaption.Text = GaldaBex.UIConfiguration.SynchLogFieldCaption;
		}

		private void tdinLoadLogFile()
		{
			try
			{
				// With only a path, RichTextBox.LoadFile expects RTF content; a missing file or a
				// failed load is logged and leaves the box empty.
				string logFilePath = MeldaNo.Logger.Path;
				if (File.Exists(logFilePath))
				{
					rtfSynchLog.LoadFile(logFilePath);
				}
				else
				{
					MeldaNo.Logger.Log("Synch Log File '" + logFilePath + "' does not exist.  Unable to display it for the user.");
				}
			}
			catch(Exception exc)
			{
				MeldaNo.Logger.Log("Exception encounterd.  Unable to display synch log file for the user.  Exception message is "+exc.Message);
			}
		}

        private void rtfSynchLog_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
	        HideCaret(this.rtfSynchLog.Handle);
        }

		private void rtfSynchLog_MouseEnter(object sender, System.EventArgs e)
		{
			HideCaret(this.rtfSynchLog.Handle);
		}

        private void rtfSynchLog_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
			HideCaret(this.rtfSynchLog.Handle);
        }

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			HideCaret(this.rtfSynchLog.Handle);
			// Disabling here makes the timer one-shot, so it runs for about 100 ms after Load and
			// never again.
			timer1.Enabled = false;
		}

		private void rtfSynchLog_TextChanged(object sender, System.EventArgs e)
		{
			HideCaret(this.rtfSynchLog.Handle);
		}

        /// <summary>
        /// Popup menu clicked
        /// </summary>
        private void contextMenu1_Popup(object sender, System.EventArgs e)
        {

        }

        private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {

        }

        /// <summary>
        /// Copy the selected text to the windows clipboard
        /// </summary>
        private void copy_Clicked(object sender, System.EventArgs e)
        {
            try
            {
                // Only the selection is copied, as plain text; a clipboard error, such as another
                // process holding the clipboard, is logged instead of being raised.
                System.Windows.Forms.Clipboard.SetDataObject(this.rtfSynchLog.SelectedText);
            }
            catch(Exception exc)
            {
                MeldaNo.Logger.Log("Error performing RTF field copy.  The exception string is "+exc.Message);
            }
        }


	}
}
