/*
 * Basecamp requestor for hyperlinks that follows the Requestor cycle of Get, Post, Lock and
 * Unlock, each first checking the activity reporter's Cancel flag and returning false when it is
 * set. Get reports progress and asks getHyperlinks for a list, which is always empty here, so it
 * succeeds whenever not cancelled. Post needs a non-null workspace, takes its Hyperlinks and hands
 * them to internalPost, which only sets a progress message. Static properties expose the tool's
 * name, description and template ID, and private helpers split link strings into URL and title.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;
using System.Windows.Forms;

using ValsaFen.Common;
using ValsaFen.Interfaces;
using ValsaFen.Implementations.Common;

using IxlaRen;
using CymeRo;
using ValtaTix;
using TDINETMemberModel;
using ElteNo;
using DorveNex;

namespace ValsaFen.Implementations.Basecamp
{
    public class HyperlinkRequestor : Requestor
	{
        #region Private Data elements
        /// <summary>
        /// Stays null until parseLinksList runs; each run replaces it with a new empty list, which
        /// PartialLinkData then returns.
        /// </summary>
        private System.Collections.ArrayList m_partialLinkData = null;
        private const string s_hyperlinkToolName = "Links";
        private const string s_hyperlinkToolDescription = "Work with your BrineTix hyperlinks here";
        private const string s_hyperlinkToolTemplateID = "103";
        private const string s_vfURL = "URL";
        private const string s_vfComments = "Comments";
        #endregion

        #region Public Properties
        public static string ToolName
        {
            get { return s_hyperlinkToolName; }
        }
        public static string ToolDescription
        {
            get { return s_hyperlinkToolDescription; }
        }
        public static string ToolTemplateID
        {
            get { return s_hyperlinkToolTemplateID; }
        }
        public ArrayList PartialLinkData
        {
            get { return m_partialLinkData; }
        }
        #endregion


        public HyperlinkRequestor(string ServerID, Uri uri)
            : base(ServerID, uri)
		{
		}

        public override bool Get()
        {
            if (mActivityReporter.Cancel == true)
            {
                return false;
            }

            mActivityReporter.Message = "Getting Hyperlink Data";
            ArrayList partialLinks = getHyperlinks();
            // The list is only tested for null, never stored; a non-null empty list still counts
            // as success.
            return partialLinks != null;
        }

        protected System.Collections.ArrayList getHyperlinks()
        {
            return new System.Collections.ArrayList();
        }

        public override bool Post(IWorkspace iw)
        {
            if (mActivityReporter.Cancel == true)
            {
                return false;
            }

            // A null workspace is reported as NullModel before returning, so the caller sees both
            // the false result and the error.
            if (iw == null)
            {
                this.mActivityReporter.ReportError(ErrorCodes.NullModel, null);
                return false;
            }

            Hyperlinks tdLinks = iw.Hyperlinks;

            return internalPost(tdLinks);
        }

        public override bool Lock()
        {
            if (mActivityReporter.Cancel == true)
            {
                return false;
            }
            return true;
        }


        public override bool Unlock()
        {
            if (mActivityReporter.Cancel == true)
            {
                return false;
            }
            return true;
        }


        private void parseNewItems(ArrayList linksCreated, string newItems, Hyperlinks links)
        {
        }

        protected void appendListItemXML(StringBuilder sb, string method, Hyperlink hyperlink)
        {
        }

        private bool internalPost(Hyperlinks links)
        {
            #region client - server interaction
            mActivityReporter.Message = "Hyperlink Data has been Written";
            return true;
            #endregion
        }
        #region URL handling code
        private string parseURL(string url)
        {
            int commaPos = url.IndexOf(", ");
            if (commaPos != -1)
            {
                return url.Substring(0, commaPos);
            }
            return url;
        }

        private string parseTitle(string url)
        {
            int spacePos = url.IndexOf(' ');
            if (spacePos != -1)
            {
                return url.Substring(spacePos + 1);
            }
            return url;
        }
        #endregion

        #region Server interaction code
        private ValsaFen.Implementations.Common.PartialLinkData nodeToPartialLinkData(XmlNode node)
        {
            ValsaFen.Implementations.Common.PartialLinkData pld = null;
            return pld;
        }

        private ArrayList parseLinksList(XmlNode node)
        {
            this.m_partialLinkData = new ArrayList();
            return m_partialLinkData;
        }
        #endregion
	}
}
