/*
 * Builds in code a fixed-size licence dialog: a read-only scrolling agreement text with Accept and
 * Decline buttons, whose DialogResult values end ShowDialog with OK or Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GaldaBex;

namespace IntelliGantt
{
    /// <summary>
    /// The licence agreement, asked at the first start. Accept closes it with OK; Decline with
    /// Cancel.
    /// </summary>
    public class EULA : Form
    {
        public EULA()
        {
            // Read once, so the agreement text and the window title show the same display name.
            string name = BaseConfiguration.IntelliGanttDisplayName;
            TextBox textAgreement = new TextBox();
            textAgreement.SetBounds(12, 12, 456, 220);
            textAgreement.Multiline = true;
            textAgreement.ReadOnly = true;
            textAgreement.ScrollBars = ScrollBars.Vertical;
            // With the text box out of the tab order, focus starts on Accept, the first focusable
            // control added.
            textAgreement.TabStop = false;
            textAgreement.Text = name + " is licensed to you, not sold. You may use this copy on your computer for the trial period and, once activated, for the period you purchased. You may not copy, pass on or change the program. The program is provided as is, without warranty of any kind.\r\n\r\nPlease accept the agreement to use " + name + ".";
            Button buttonAccept = new Button();
            buttonAccept.SetBounds(312, 244, 75, 23);
            buttonAccept.Text = "Accept";
            buttonAccept.DialogResult = DialogResult.OK;
            Button buttonDecline = new Button();
            buttonDecline.SetBounds(393, 244, 75, 23);
            buttonDecline.Text = "Decline";
            buttonDecline.DialogResult = DialogResult.Cancel;

            this.Controls.Add(textAgreement);
            this.Controls.Add(buttonAccept);
            this.Controls.Add(buttonDecline);
            // Enter presses Accept (OK) and Escape presses Decline (Cancel). Closing the window
            // with its close box also returns Cancel, so only Accept yields OK.
            this.AcceptButton = buttonAccept;
            this.CancelButton = buttonDecline;
            // Sized to fit the controls with a 12-pixel margin: 12 + 456 + 12 = 480 wide, and 244
            // + 23 + 12 = 279 high.
            this.ClientSize = new Size(480, 279);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Icon = FenvoVan.CommonImages.ActiveIcon;
            this.Text = name + " License Agreement";
        }
    }
}
