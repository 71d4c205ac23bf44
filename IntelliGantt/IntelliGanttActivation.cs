/*
 * Shows the licence's remaining days, the product ID and the two user codes, with a link to the
 * purchase address, and passes a typed activation code to the licence file. The dialog closes with
 * OK only when EnterActivationCode returns true. A rejected code leaves it open with the text
 * still in place, and Cancel, Escape or the close box ends it with Cancel.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GaldaBex;

namespace IntelliGantt
{
    /// <summary>
    /// Activation and purchase: shows the product ID, the two user codes and where to buy, and
    /// hands an activation code the user types to the licence file, which raises its trigger
    /// when it accepts the code.
    /// </summary>
    public class IntelliGanttActivation : Form
    {
        /// <summary>
        /// Kept so the click handler can hand the typed code to the same licence file that supplied
        /// DaysLeft.
        /// </summary>
        private SKCLNET.LFile mLicenseFile;
        /// <summary>
        /// A field rather than a local because buttonActivate_Click reads its text.
        /// </summary>
        private TextBox textCode;

        public IntelliGanttActivation(SKCLNET.LFile licenseFile, int productId, int userCode1, int userCode2, Uri purchaseUrl)
        {
            mLicenseFile = licenseFile;

            Label labelCodes = new Label();
            labelCodes.SetBounds(12, 12, 396, 92);
            // DaysLeft is read once here, so the label does not change while the dialog stays
            // open.
            labelCodes.Text = "Days left: " + licenseFile.DaysLeft + "\nProduct ID: " + productId + "\nUser code 1: " + userCode1 + "\nUser code 2: " + userCode2 + "\n\nGive these codes when you purchase at:";
            LinkLabel linkPurchase = new LinkLabel();
            linkPurchase.SetBounds(12, 108, 396, 20);
            linkPurchase.Text = purchaseUrl.ToString();
            // The link starts the same address it displays, built from the Uri passed to the
            // constructor.
            linkPurchase.LinkClicked += delegate { Process.Start(purchaseUrl.ToString()); };
            Label labelCode = new Label();
            labelCode.SetBounds(12, 139, 110, 20);
            labelCode.Text = "Activation code:";
            textCode = new TextBox();
            textCode.SetBounds(128, 136, 280, 20);
            Button buttonActivate = new Button();
            buttonActivate.SetBounds(252, 172, 75, 23);
            buttonActivate.Text = "Activate";
            buttonActivate.Click += buttonActivate_Click;
            Button buttonClose = new Button();
            buttonClose.SetBounds(333, 172, 75, 23);
            buttonClose.Text = ApplicationConfiguration.Cancel;
            buttonClose.DialogResult = DialogResult.Cancel;

            this.Controls.AddRange(new Control[] { labelCodes, linkPurchase, labelCode, textCode, buttonActivate, buttonClose });
            // Enter tries the code. Activate has no DialogResult of its own, so the form stays
            // open unless the handler sets OK.
            this.AcceptButton = buttonActivate;
            this.CancelButton = buttonClose;
            this.ClientSize = new Size(420, 207);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Icon = FenvoVan.CommonImages.ActiveIcon;
            this.Text = "Activate " + BaseConfiguration.IntelliGanttDisplayName;
        }

        private void buttonActivate_Click(object sender, EventArgs e)
        {
            // Trim drops spaces around a pasted code before the licence file checks it. An empty
            // box passes an empty string.
            if (mLicenseFile.EnterActivationCode(textCode.Text.Trim()))
            {
                // Setting DialogResult on a modal form closes it and returns OK from ShowDialog.
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
