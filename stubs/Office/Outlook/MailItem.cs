// Stand-in for Outlook's automation library (namespace Microsoft.Office.Interop.Outlook): a mail
// item records its recipients, subject, body and attachments, and is written to the store's
// "Drafts" folder when shown to the user or its "Outbox" folder when sent, as a plain text file
// (header lines "To:", "Subject:", "Format:", "Attachment:", a blank line, then the body); not the
// vendor's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
	public interface _MailItem
	{
		string To { set; }
		string Subject { set; }
		string Body { set; }
		string HTMLBody { set; }
		OlBodyFormat BodyFormat { set; }
		Attachments Attachments { get; }
		void Send();
		void Display(object Modal);
	}

	public class MailItem : _MailItem
	{
		private string mTo = "";
		private string mSubject = "";
		private string mBody = "";
		private OlBodyFormat mBodyFormat = OlBodyFormat.olFormatPlain;
		private readonly Attachments mAttachments = new Attachments();

		internal MailItem()
		{
		}

		public string To
		{
			set { mTo = value ?? ""; }
		}

		public string Subject
		{
			set { mSubject = value ?? ""; }
		}

		public string Body
		{
			set { mBody = value ?? ""; }
		}

		public string HTMLBody
		{
			set { mBody = value ?? ""; }
		}

		public OlBodyFormat BodyFormat
		{
			set { mBodyFormat = value; }
		}

		public Attachments Attachments
		{
			get { return mAttachments; }
		}

		public void Send()
		{
			save("Outbox");
		}

		/// <summary>
		/// The item is put before the user in the drafts folder.
		/// </summary>
		public void Display(object Modal)
		{
			save("Drafts");
		}

		private void save(string folderName)
		{
			string folder = Path.Combine(ApplicationClass.StorePath, folderName);
			Directory.CreateDirectory(folder);
			StringBuilder text = new StringBuilder();
			text.Append("To: ").Append(mTo).Append("\n");
			text.Append("Subject: ").Append(mSubject).Append("\n");
			text.Append("Format: ").Append(mBodyFormat == OlBodyFormat.olFormatHTML ? "HTML" : "Plain").Append("\n");
			foreach (Attachment attachment in mAttachments.mAttachments)
			{
				text.Append("Attachment: ").Append(attachment.mDisplayName).Append(" <").Append(attachment.mSource).Append(">\n");
			}
			text.Append("\n").Append(mBody);
			string name = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".mail";
			File.WriteAllText(Path.Combine(folder, name), text.ToString());
		}
	}

	public class Attachments
	{
		internal readonly List<Attachment> mAttachments = new List<Attachment>();

		internal Attachments()
		{
		}

		/// <summary>
		/// Attaches the file at Source under DisplayName; the file must be there.
		/// </summary>
		public Attachment Add(object Source, object Type, object Position, object DisplayName)
		{
			string source = Convert.ToString(Source);
			if (! File.Exists(source))
			{
				throw new FileNotFoundException("Cannot attach " + source, source);
			}
			Attachment attachment = new Attachment(source, Convert.ToString(DisplayName));
			mAttachments.Add(attachment);
			return attachment;
		}
	}

	public class Attachment
	{
		internal readonly string mSource;
		internal readonly string mDisplayName;

		internal Attachment(string source, string displayName)
		{
			mSource = source;
			mDisplayName = displayName;
		}
	}
}
