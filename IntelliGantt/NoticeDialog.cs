/*
 * Lays out a fixed 320×115 notice with a text label and one OK button. Subclasses pass the text,
 * title and start position through the protected constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GaldaBex;

namespace IntelliGantt
{
    /// <summary>
    /// A short notice with an OK button: the layout the About and version-update dialogs share.
    /// </summary>
    public class NoticeDialog : Form
    {
        protected NoticeDialog(string text, string title, FormStartPosition startPosition)
        {
            Label label = new Label();
            label.SetBounds(12, 12, 296, 60);
            label.Text = text;
            Button buttonOK = new Button();
            buttonOK.SetBounds(233, 80, 75, 23);
            buttonOK.Text = ApplicationConfiguration.OK;
            buttonOK.DialogResult = DialogResult.OK;

            this.Controls.Add(label);
            this.Controls.Add(buttonOK);
            this.AcceptButton = buttonOK;
            // Escape presses the same OK button, so Enter and Escape both close with OK.
            this.CancelButton = buttonOK;
            this.ClientSize = new Size(320, 115);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // Kept out of the taskbar, so the notice appears only as a window over the program.
            this.ShowInTaskbar = false;
            this.StartPosition = startPosition;
            this.Icon = FenvoVan.CommonImages.ActiveIcon;
            this.Text = title;
        }
    }
}
