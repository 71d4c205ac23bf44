using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ValsaFen.Common
{
	/// <summary>
	/// The Windows login prompt for a server: asks for a user name (DOMAIN\name gives Domain and
	/// Name) and a password, with a box to remember the password. Saving to the system puts them in
	/// the Windows credential store for the server's host, where the default credentials of later
	/// connections find them.
	/// </summary>
	public class WindowsLogin
	{
		private const int CRED_TYPE_DOMAIN_PASSWORD = 2;
		private const int CRED_PERSIST_LOCAL_MACHINE = 2;

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct CREDENTIAL
		{
			public int Flags;
			public int Type;
			public string TargetName;
			public string Comment;
			public System.Runtime.InteropServices.ComTypes.FILETIME LastWritten;
			public int CredentialBlobSize;
			public IntPtr CredentialBlob;
			public int Persist;
			public int AttributeCount;
			public IntPtr Attributes;
			public string TargetAlias;
			public string UserName;
		}

		[DllImport("advapi32.dll", EntryPoint = "CredWriteW", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool CredWrite(ref CREDENTIAL credential, int flags);

		[DllImport("advapi32.dll", EntryPoint = "CredDeleteW", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool CredDelete(string targetName, int type, int flags);

		private Uri mURI;
		private string mName = "";
		private string mPassword = "";
		private string mDomain = "";
		private bool mSaveChecked = false;

		public string Name { get { return mName; } }
		public string Password { get { return mPassword; } }
		public string Domain { get { return mDomain; } }
		public bool SaveChecked { get { return mSaveChecked; } }

		/// <summary>
		/// Only Windows has the credential store; elsewhere nothing can be saved.
		/// </summary>
		public bool CanSaveCredentialsToSystem
		{
			get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
		}

		public WindowsLogin(Uri uri)
		{
			mURI = uri;
		}

		/// <summary>
		/// Shows the prompt over the owner (which may be null). On OK, Name, Domain, Password and
		/// SaveChecked hold what was typed.
		/// </summary>
		public DialogResult Show(Form owner)
		{
			using (Form form = new Form())
			{
				form.Text = "Connect to " + mURI.Host;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.ShowInTaskbar = false;
				form.ClientSize = new Size(320, 150);

				Label labelServer = new Label();
				labelServer.Text = "Connecting to " + mURI.Host;
				labelServer.Location = new Point(12, 12);
				labelServer.Size = new Size(296, 16);

				Label labelName = new Label();
				labelName.Text = "User name:";
				labelName.Location = new Point(12, 42);
				labelName.Size = new Size(80, 16);
				TextBox textBoxName = new TextBox();
				textBoxName.Location = new Point(96, 39);
				textBoxName.Size = new Size(212, 20);

				Label labelPassword = new Label();
				labelPassword.Text = "Password:";
				labelPassword.Location = new Point(12, 70);
				labelPassword.Size = new Size(80, 16);
				TextBox textBoxPassword = new TextBox();
				textBoxPassword.Location = new Point(96, 67);
				textBoxPassword.Size = new Size(212, 20);
				textBoxPassword.UseSystemPasswordChar = true;

				CheckBox checkBoxSave = new CheckBox();
				checkBoxSave.Text = "Remember my password";
				checkBoxSave.Location = new Point(96, 93);
				checkBoxSave.Size = new Size(212, 20);

				Button buttonOK = new Button();
				buttonOK.Text = "OK";
				buttonOK.DialogResult = DialogResult.OK;
				buttonOK.Location = new Point(152, 119);
				Button buttonCancel = new Button();
				buttonCancel.Text = "Cancel";
				buttonCancel.DialogResult = DialogResult.Cancel;
				buttonCancel.Location = new Point(233, 119);

				form.Controls.AddRange(new Control[] { labelServer, labelName, textBoxName, labelPassword, textBoxPassword, checkBoxSave, buttonOK, buttonCancel });
				form.AcceptButton = buttonOK;
				form.CancelButton = buttonCancel;

				DialogResult result = owner == null ? form.ShowDialog() : form.ShowDialog(owner);
				if (result == DialogResult.OK)
				{
					string userName = textBoxName.Text.Trim();
					int at = userName.IndexOf('\\');
					mDomain = at < 0 ? "" : userName.Substring(0, at);
					mName = userName.Substring(at + 1);
					mPassword = textBoxPassword.Text;
					mSaveChecked = checkBoxSave.Checked;
				}
				return result;
			}
		}

		/// <summary>
		/// True stores the typed login for the server's host; false removes a stored one, so the
		/// system stops offering it.
		/// </summary>
		public void SaveCredentialsToSystem(bool save)
		{
			if (!save)
			{
				CredDelete(mURI.Host, CRED_TYPE_DOMAIN_PASSWORD, 0);
				return;
			}

			CREDENTIAL credential = new CREDENTIAL();
			credential.Type = CRED_TYPE_DOMAIN_PASSWORD;
			credential.TargetName = mURI.Host;
			credential.UserName = mDomain.Length > 0 ? mDomain + "\\" + mName : mName;
			credential.Persist = CRED_PERSIST_LOCAL_MACHINE;
			credential.CredentialBlobSize = mPassword.Length * 2;
			credential.CredentialBlob = Marshal.StringToCoTaskMemUni(mPassword);
			try
			{
				CredWrite(ref credential, 0);
			}
			finally
			{
				Marshal.FreeCoTaskMem(credential.CredentialBlob);
			}
		}
	}
}
