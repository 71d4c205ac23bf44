using System;
using System.Drawing;
using System.Windows.Forms;
using GaldaBex;

namespace IntelliGantt
{
    /// <summary>
    /// The program's name and version (Help, About).
    /// </summary>
    public class AboutIntelliGantt : Form
    {
        public AboutIntelliGantt()
        {
            Label label = new Label();
            label.SetBounds(12, 12, 296, 60);
            label.Text = BaseConfiguration.IntelliGanttDisplayName + "\nVersion " + typeof(AboutIntelliGantt).Assembly.GetName().Version;
            Button buttonOK = new Button();
            buttonOK.SetBounds(233, 80, 75, 23);
            buttonOK.Text = ApplicationConfiguration.OK;
            buttonOK.DialogResult = DialogResult.OK;

            this.Controls.Add(label);
            this.Controls.Add(buttonOK);
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonOK;
            this.ClientSize = new Size(320, 115);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Icon = FenvoVan.CommonImages.ActiveIcon;
            this.Text = ApplicationConfiguration.CommandAbout + " " + BaseConfiguration.IntelliGanttDisplayName;
        }
    }
}
