using System;
using System.Drawing;
using System.Windows.Forms;

namespace TDINETSplash
{
    /// <summary>
    /// The program's name on a borderless window in the middle of the screen while the main
    /// window is being built. It is drawn once on the calling thread and closed when the main
    /// window is ready.
    /// </summary>
    public class SplashScreen : Form
    {
        private static SplashScreen sSplashScreen = null;

        private SplashScreen()
        {
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Font = new Font("Corbel", 20F, FontStyle.Regular, GraphicsUnit.Point);
            label.Text = GaldaBex.BaseConfiguration.IntelliGanttDisplayName + "\n" + typeof(SplashScreen).Assembly.GetName().Version;
            this.Controls.Add(label);
            this.BackColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(400, 200);
        }

        public static void ShowSplashScreen()
        {
            if (sSplashScreen == null)
            {
                sSplashScreen = new SplashScreen();
                sSplashScreen.Show();
                sSplashScreen.Update();
            }
        }

        public static void CloseForm()
        {
            if (sSplashScreen != null)
            {
                sSplashScreen.Close();
                sSplashScreen = null;
            }
        }
    }
}
