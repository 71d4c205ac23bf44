namespace MeldaNo
{
	using System;
	using System.Windows.Forms;

	//==========================================================
	/// <summary>
	/// The application's message boxes, captioned with the application name. A message is given
	/// by its ID (e.g. "~~GeneralExceptionMsgID"), shown as given together with its detail text.
	/// </summary>
	public sealed class TDMessageBox
	{
		//------------------------------------------------------
		public static void Show(String messageID)
		{
			Show(messageID, "");
		}

		//------------------------------------------------------
		public static void Show(String messageID, String detail)
		{
			String text = messageID;
			if (detail != null && detail.Length > 0)
			{
				text += "\r\n\r\n" + detail;
			}
			MessageBox.Show(text, GaldaBex.BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		//------------------------------------------------------
		public static void ShowEx(Exception ex, String detail)
		{
			MessageBox.Show(ex.Message + "\r\n\r\n" + detail, GaldaBex.BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		//------------------------------------------------------
		public static void ShowMsg(String message)
		{
			MessageBox.Show(message, GaldaBex.BaseConfiguration.IntelliGanttDisplayName);
		}
	}
}
