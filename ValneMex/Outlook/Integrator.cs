/*
 * Works with a local Outlook through COM to read contacts into Member objects and to build mail
 * messages. Address lists are turned into semicolon-separated To strings. Each full SendEmail
 * overload fills in a mail item, optionally attaches a file, and then either sends the message or
 * displays it. COM objects are released once used, and when building the message throws, the
 * default mail handler is started with a mailto link instead. Open and Close do nothing.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using TDINETMemberModel;
using MeldaNo;
using Microsoft.Office.Interop.Outlook;

namespace ValneMex.Outlook
{
    public class Integrator
    {
        /// <summary>
        /// No state is kept; each method that talks to Outlook creates and releases its own
        /// application object.
        /// </summary>
        public Integrator()
        {
        }

		/// <summary>
		/// Open and Close have empty bodies, so calling them has no effect on the other methods.
		/// </summary>
		public void Open()
		{
		}
		public void Close()
		{
		}

        /// <summary>
        /// Reads contacts from the default contacts folder and from its direct subfolders only.
        /// Items that are not contacts, such as distribution lists, and contacts with no first
        /// e-mail address are skipped; duplicates are kept.
        /// </summary>
        public List<Member> GetOutlookInfo()
        {
            List<Member> contacts = new List<Member>();
            Microsoft.Office.Interop.Outlook.ApplicationClass app = new Microsoft.Office.Interop.Outlook.ApplicationClass();
            Microsoft.Office.Interop.Outlook.NameSpace ns = app.GetNamespace("MAPI");
            Microsoft.Office.Interop.Outlook.MAPIFolder cf = ns.GetDefaultFolder(Microsoft.Office.Interop.Outlook.OlDefaultFolders.olFolderContacts);
            Microsoft.Office.Interop.Outlook.Folders folders = cf.Folders;
            // Any COM failure part way through is logged, and the contacts gathered so far are
            // still returned, so a caller may get a partial list.
            try
            {
                Items items = cf.Items;
                foreach (object item in items)
                {
                    ContactItem ci = item as ContactItem;
                    if (ci != null && ci.Email1Address != null)
                    {
                        // The first e-mail address is both the constructor argument and Email,
                        // while FullName and Initials become the display name and initials.
                        Member member = new Member(ci.Email1Address);
                        member.DisplayName = ci.FullName;
                        member.DisplayInitials = ci.Initials;
                        member.Email = ci.Email1Address;
                        contacts.Add(member);
                    }
                    // Every item is released whether or not it was a contact, so skipped entries
                    // do not keep Outlook objects alive.
                    ComObject.Release(item);
                }
                ComObject.Release(items);

                foreach (Folder folder in folders)
                {
                    items = folder.Items;
                    foreach (object item in items)
                    {
                        ContactItem ci = item as ContactItem;
                        if (ci != null && ci.Email1Address != null)
                        {
                            Member member = new Member(ci.Email1Address);
                            member.DisplayName = ci.FullName;
                            member.DisplayInitials = ci.Initials;
                            member.Email = ci.Email1Address;
                            contacts.Add(member);
                        }
                        ComObject.Release(item);
                    }
                    // Each subfolder's item collection and the subfolder itself are released
                    // before moving to the next one.
                    ComObject.Release(items);
                    ComObject.Release(folder);
                }
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            ComObject.Release(cf);
            ComObject.Release(ns);
            ComObject.Release(app);
            return contacts;
        }

        public string ToMailAddress(List<Member> members)
        {
            StringBuilder result = new StringBuilder();
            foreach (Member member in members)
            {
                if ((member.Email != null) && (member.Email.Length > 0))
                {
                    result.Append(member.Email + ";");
                }
            }
            return result.ToString();
        }
        /// <summary>
        /// Entries are added exactly as given, with no empty check, so ["a", ""] gives "a;;".
        /// </summary>
        public string ToMailAddress(List<string> to)
        {
            StringBuilder result = new StringBuilder();
            foreach (string member in to)
            {
                result.Append(member + ";");
            }
            return result.ToString();
        }

        /// <summary>
        /// The short forms pass an empty subject and body, HTML format, display instead of send,
        /// and no attachment.
        /// </summary>
        public bool SendEmail(List<Member> to)
        {
            return SendEmail(to,"","",true,false,false);
        }

        public bool SendEmail(List<Member> to,string subject,string bodyMessage,bool isHTML,bool sendNow,bool modal)
        {
			return SendEmail(to,subject,bodyMessage,isHTML,sendNow,modal,"","");
        }

		/// <summary>
		/// Builds a path with the same folder and extension but the display name as the file name.
		/// For example, "C:\temp\x1.mpp" with "Plan" gives "C:\temp\Plan.mpp". A path with no
		/// backslash or no period is returned unchanged.
		/// </summary>
		private string makePretty(string attachmentFile,string displayName)
		{
			int lastSlash = attachmentFile.LastIndexOf("\\");
			if (lastSlash == -1)
			{
				return attachmentFile;
			}
			string filePath = attachmentFile.Substring(0,lastSlash);
			int lastPeriod = attachmentFile.LastIndexOf(".");
			if (lastPeriod == -1)
			{
				return attachmentFile;
			}
			filePath = filePath + "\\" + displayName + attachmentFile.Substring(lastPeriod);
			return filePath;
		}

        public bool SendEmail(List<Member> to,string subject,string bodyMessage,bool isHTML,bool sendNow,bool modal,string attachmentFile,string attachmentDisplayName)
        {
            Logger.EnteringMethod();
            // This becomes true only if every step through Send or Display completes without
            // throwing.
            bool bReturn = false;
            Microsoft.Office.Interop.Outlook._MailItem oMailItem = null;
            Microsoft.Office.Interop.Outlook.Attachment oAttach = null;
            Microsoft.Office.Interop.Outlook.ApplicationClass app = null;
			Microsoft.Office.Interop.Outlook.NameSpace ns = null;
            try
            {
                app = new Microsoft.Office.Interop.Outlook.ApplicationClass();
				ns = app.GetNamespace("MAPI");
				oMailItem = (Microsoft.Office.Interop.Outlook._MailItem)app.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                oMailItem.To = ToMailAddress(to);
                oMailItem.Subject = subject;
                if (isHTML)
                {
                    oMailItem.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;
                    oMailItem.HTMLBody = bodyMessage;
                }
                else
                {
                    oMailItem.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatPlain;
                    oMailItem.Body = bodyMessage;
                }
                if ((attachmentFile != null)&&(attachmentFile.Length > 0))
                {
					string prettyAttachmentFile = makePretty(attachmentFile,attachmentDisplayName);
					// When the names differ, the file is copied to the new name, overwriting any
					// file already there, and that copy is what gets attached.
					if (attachmentFile != prettyAttachmentFile)	// the attachment needs a prettier name.
					{
						System.IO.File.Copy(attachmentFile,prettyAttachmentFile,true);	// make a copy with a different name for the attachment
					}
                    int	bodyLoc = 1;	// put the attachment at the beginning.
					// In Outlook's Attachments.Add, the second argument is the attachment type,
					// where 1 is olByValue, a copy of the file. The third argument is the position
					// in the body, here the body's length.
					oAttach = oMailItem.Attachments.Add(prettyAttachmentFile,bodyLoc,bodyMessage.Length,attachmentDisplayName);
                }
                if (sendNow)
                {
                    oMailItem.Send();
                }
                else
                {
                    bool bModal = true;
                    oMailItem.Display(bModal);
                }
                bReturn = true;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            // Cleanup runs after the try whether it succeeded or failed, so each object that was
            // created is released.
            if (oAttach != null)
            {
                ComObject.Release(oAttach);
            }
            if (oMailItem != null)
            {
                ComObject.Release(oMailItem);
            }
			if (ns != null)
			{
				ComObject.Release(ns);
			}
            if (app != null)
            {
                ComObject.Release(app);
            }
			// The fallback adds a note and the attachment path to the body, using HTML line
			// breaks. Process.Start on a mailto URL opens whatever mail handler the system has
			// registered.
			if (! bReturn)	// open up default mail application
			{
				string mailToMessage = System.String.Format("mailto:{0}?subject={1}&body={2}", ToMailAddress(to), subject, bodyMessage + "<br /><br />IntelliGantt was unable to create a message and attach a file to it. Please attach the file located here:<br /><br />" + attachmentFile);
				Process.Start(mailToMessage);
			}
            Logger.ExitingMethod();
            return bReturn;
        }

        /// <summary>
        /// Takes raw address strings and follows the same steps as the Member overload, but it
        /// attaches the file under its own name without copying it. Its fallback note uses spaces
        /// instead of HTML line breaks.
        /// </summary>
        public bool SendEmail(List<string> to, string subject, string bodyMessage, bool isHTML, bool sendNow, bool modal, string attachmentFile, string attachmentDisplayName)
        {
            Logger.EnteringMethod();
            bool bReturn = false;
            Microsoft.Office.Interop.Outlook._MailItem oMailItem = null;
            Microsoft.Office.Interop.Outlook.Attachment oAttach = null;
            Microsoft.Office.Interop.Outlook.ApplicationClass app = null;
            Microsoft.Office.Interop.Outlook.NameSpace ns = null;
            try
            {
                app = new Microsoft.Office.Interop.Outlook.ApplicationClass();
                ns = app.GetNamespace("MAPI");
                oMailItem = (Microsoft.Office.Interop.Outlook._MailItem)app.CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                oMailItem.To = ToMailAddress(to);
                oMailItem.Subject = subject;
                if (isHTML)
                {
                    oMailItem.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;
                    oMailItem.HTMLBody = bodyMessage;
                }
                else
                {
                    oMailItem.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatPlain;
                    oMailItem.Body = bodyMessage;
                }
                if ((attachmentFile != null) && (attachmentFile.Length > 0))
                {
                    int bodyLoc = 1;	// put the attachment at the beginning.
                    oAttach = oMailItem.Attachments.Add(attachmentFile, bodyLoc, bodyMessage.Length, attachmentDisplayName);
                }
                if (sendNow)
                {
                    oMailItem.Send();
                }
                else
                {
                    bool bModal = true;
                    oMailItem.Display(bModal);
                }
                bReturn = true;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
            }
            if (oAttach != null)
            {
                ComObject.Release(oAttach);
            }
            if (oMailItem != null)
            {
                ComObject.Release(oMailItem);
            }
            if (ns != null)
            {
                ComObject.Release(ns);
            }
            if (app != null)
            {
                ComObject.Release(app);
            }
            if (!bReturn)	// open up default mail application
            {
                string mailToMessage = System.String.Format("mailto:{0}?subject={1}&body={2}", ToMailAddress(to), subject, bodyMessage + "     IntelliGantt was unable to create a message and attach a file to it. Please attach the file located here:    " + attachmentFile);
                Process.Start(mailToMessage);
            }
            Logger.ExitingMethod();
            return bReturn;
        }
    }
}
