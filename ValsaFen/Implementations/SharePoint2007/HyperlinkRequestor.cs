/*
 * Reads the rows of a SharePoint links list into PartialLinkData records and writes model
 * hyperlinks back as CAML batches through the base Requestor's list calls. Get checks for cancel
 * and for the tool, then getHyperlinks fetches the URL and Comments fields, and parseLinksList
 * replaces the cached m_partialLinkData with the parsed rows. Post passes the workspace's
 * Hyperlinks to internalPost. internalPost compares them with the cached rows, fetching them first
 * if none were read, and sends up to three batches: deletions, creations, then updates. Server IDs
 * returned for created rows are copied onto the model hyperlinks inside a transaction.
 */
using System;
using System.Collections;
using System.Xml;
using System.Text;
using System.Security;

using IxlaRen;
using ValsaFen.Common;
using MelmeVex;
using GaldaBex;
using MeldaNo;
using DrataVia;
using TDINETMemberModel;
using SymeRix;
using ElteNo;
using DorveNex;
using ValsaFen.Interfaces;
using ValsaFen.Implementations.Common;

namespace ValsaFen.Implementations.SharePoint2007
{
    /// <summary>
    /// HyperlinkRequestor is the SharePoint hyperlinks tool interface.
    /// </summary>
    public class HyperlinkRequestor : Requestor, IHyperlinkRequestor
    {
        #region internal data
        private const string s_vfURL = "URL";
        private const string s_vfComments = "Comments";
        /// <summary>
        /// Passed as the list argument to getListItems and to every initCAML batch header.
        /// </summary>
        private string m_nativeHyperlinkToolViewID;
        /// <summary>
        /// Null until the first successful read. parseLinksList replaces it on each read, and
        /// parseNewItems appends freshly created rows to it so a later Post treats them as
        /// existing.
        /// </summary>
        private ArrayList m_partialLinkData;
        #endregion

        /// <summary>
        /// Access to the link data last read from the tool.
        /// </summary>
        public ArrayList PartialLinkData
        {
            get 
            { 
                // Returns the live cached list itself, so callers see later appends; null before
                // any read.
                return m_partialLinkData; 
            }
        }

        public HyperlinkRequestor(string ServerID, Uri uri) : base(ServerID, uri) 
        {
        }

        /// <summary>
        /// General request of hyperlinks data from tool.
        /// </summary>
        /// <returns>True if data read from the tool OK.</returns>
        public override bool Get()
        {
            // Cancel is checked before any server call so an aborted run does no network work.
            if (mActivityReporter.Cancel)
            {
                return false;
            }
            
            if (!verifyToolExistence(ErrorCodes.HyperlinksToolNotFound))
                return false;

            mActivityReporter.Message = SharepointConfiguration.SharepointLinkGetting;
            // Only a null result counts as failure; an empty list still returns true, and the rows
            // stay cached in m_partialLinkData.
            ArrayList oldLinks = getHyperlinks();
            if (oldLinks == null)
            {   
                return false;
            }
            return true;
        }

        /// <summary>
        /// Internal implementation for hyperlinks tool.
        /// </summary>
        protected ArrayList getHyperlinks() 
        {
            // Only the URL and Comments fields are requested. A null node means the request
            // produced nothing usable, and null is passed up to Get or internalPost.
            XmlNode node = getListItems(mURI, m_nativeHyperlinkToolViewID,
                "<FieldRef Name='URL' /><FieldRef Name='Comments' />"
                );

            if (node == null)
                return null;

            ArrayList alPartialLinksData = parseLinksList(node);

            mActivityReporter.Message = SharepointConfiguration.SharepointLinkGet;
            return alPartialLinksData;
        }

        /// <summary>
        /// General tool write method for 
        /// over-writing hyperlinks from model to tool.
        /// </summary>
        /// <param name="iw">Model containing hyperlinks.</param>
        /// <returns>True if writecompleted OK.</returns>
        public override bool Post(IWorkspace iw)
        {
            if (mActivityReporter.Cancel)
            {
                return false;
            }

            // Post reports the generic ToolNotFound code, while Get reports
            // HyperlinksToolNotFound.
            if (!verifyToolExistence(ErrorCodes.ToolNotFound))
                return false;

            if (iw == null) 
            {
                mActivityReporter.ReportError(ErrorCodes.NullModel, null);
                return false;
            }

            Hyperlinks links = iw.Hyperlinks;
            return internalPost(links);
        }

        /// <summary>
        /// Lock the hyperlinks; nothing to do beyond honouring a cancel.
        /// </summary>
        /// <returns>True if locked ok.</returns>
        public override bool Lock()
        {
            // No server-side locking is done, so the only way to fail is a pending cancel.
            if (mActivityReporter.Cancel)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlock the hyperlinks; nothing to do beyond honouring a cancel.
        /// </summary>
        /// <returns>True if unlocked ok.</returns>
        public override bool Unlock()
        {
            if (mActivityReporter.Cancel)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parse the arrays from new links back into the internal items to update the 
        /// local IDs.
        /// </summary>
        private void parseNewItems (ArrayList linksCreated, XmlNode newItems, Hyperlinks links) 
        {
            // The counter j advances only for rows that parse. The j-th parsed row is matched to
            // the j-th hyperlink sent for creation, so the server must return rows in batch order;
            // rows [parsed, null, parsed] map to linksCreated[0] and linksCreated[1].
            ArrayList rows = getRows(newItems);

            for (int i = 0, j = 0; i < rows.Count; i++) 
            {
                PartialLinkData linkData 
                    = nodeToPartialLinkData((XmlNode) rows[i]);
                if (linkData != null) 
                {
                    Hyperlink hyperlink = (Hyperlink) linksCreated[j++];
                    hyperlink.ServerID = linkData.ServerID;
                    if (m_partialLinkData != null)
                    {
                        m_partialLinkData.Add(linkData);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one CAML Method element: the base header, an ID field, the URL field, the
        /// Comments field, then the closing tag.
        /// </summary>
        protected void appendListItemXML(StringBuilder sb, string id, string cmd, Hyperlink hyperlink)
        {
            appendListItemXML(sb, id, cmd);
            string URL = hyperlink.URL;
            string title = fromMyText(hyperlink.DisplayName);
            string comments = hyperlink.Notes;

            // New items send the New method literal as their ID so the server assigns one; other
            // commands target the hyperlink's existing ServerID.
            if (cmd.Equals(s_CAMLMethodNew))
            {
                sb.AppendFormat("<Field Name='ID'>{0}</Field>",s_CAMLMethodNew);
            }
            else
            {
                sb.AppendFormat("<Field Name='ID'>{0}</Field>",hyperlink.ServerID);
            }

            // SharePoint stores a link as "url, description" in one field. Both parts are
            // XML-escaped, so a URL "a&b" with title "X" becomes "a&amp;b, X".
            sb.AppendFormat(
                "<Field Name=\"URL\">{0}, {1}</Field>",
                SecurityElement.Escape(URL),
                SecurityElement.Escape(title)
                );

            sb.AppendFormat(
                "<Field Name=\"Comments\">{0}</Field>",
                SecurityElement.Escape(comments)
                );

            sb.Append(s_closeMethod);
        }
        private bool internalPost(Hyperlinks links)
        {
            // The cache from an earlier Get is reused so Post avoids a second read; a failed fresh
            // read aborts the whole post.
            ArrayList alReadItems = 
                (m_partialLinkData == null ? getHyperlinks() : m_partialLinkData);
            if (alReadItems == null)
            {
                return false;
            }
            // Rows are keyed by ServerID; if two rows share an ID, the later one wins.
            Hashtable tblReadItems = new Hashtable();

            foreach (PartialLinkData partialLinkData in alReadItems)
            {
                tblReadItems[partialLinkData.ServerID] = 
                    partialLinkData;
            }

            mActivityReporter.Message = SharepointConfiguration.SharepointLinkWriting;

            StringBuilder sb = new StringBuilder(1000);
            initCAML(sb, m_nativeHyperlinkToolViewID);

            // Look for removed items.
            bool somethingToPost = false;
            // count numbers the Method elements within a batch, starting at 1.
            int count = 1;
            {
                IDictionaryEnumerator ide = links.RemovedIDs.GetEnumerator();
                while (ide.MoveNext())
                {
                    // A removed ID is deleted only if it still exists on the server, so deleting
                    // something already gone sends nothing.
                    if (tblReadItems.ContainsKey((string) ide.Value))
                    {
                        somethingToPost = true;
                        appendListItemRemoveXML(sb,count.ToString(),(string) ide.Value);
                        count++;
                    }
                }
                // The batch is sent only if it holds at least one Method, and the post result is
                // not checked.
                if (somethingToPost)
                {
                    sb.Append(s_closeBatch);
                    postListItems(sb.ToString());
                    somethingToPost = false;
                }
            }

            // Look for new and changed items.
            count = 1;
            StringBuilder sb2 = new StringBuilder(1000);
            initCAML(sb2, m_nativeHyperlinkToolViewID);
            ArrayList newItems = links.Items;
            {
                ArrayList linksCreated = new ArrayList();

                foreach (Hyperlink file in newItems)
                {
                    // Any model hyperlink whose ServerID is not among the server rows is treated
                    // as new, including ones with an unset ID.
                    if (!tblReadItems.ContainsKey(file.ServerID))
                    {
                        somethingToPost = true;
                        appendListItemXML(sb2,count.ToString(),s_CAMLMethodNew,file);
                        linksCreated.Add(file);
                        count++;
                    }
                }
                XmlNode node; 
                if (somethingToPost)
                {
                    sb2.Append(s_closeBatch);
                    node = postListItems(sb2.ToString());
                    if (node != null)
                    {
                        // The ServerID writes on the model are grouped in one transaction, and
                        // only when the creation batch returned a node.
                        links.OpenTransaction("SharePoint2003.parseNewItems");
                        parseNewItems(linksCreated,node,links);
                        links.CommitTransaction();
                    }
                    somethingToPost = false;
                }

                StringBuilder sb3 = new StringBuilder(1000);
                initCAML(sb3, m_nativeHyperlinkToolViewID);
                count = 1;
                // Every model item gets an update, including those just created, whose ServerID
                // now comes from parseNewItems; any non-empty item list therefore sends this
                // batch.
                foreach (Hyperlink file in newItems)
                {
                    somethingToPost = true;
                    appendListItemXML(sb3,count.ToString(),s_CAMLMethodUpdate,file);
                }
                if (somethingToPost)
                {
                    sb3.Append(s_closeBatch);
                    postListItems(sb3.ToString());
                }
            }

            // Runs whenever the initial read succeeded, because the results of the delete and
            // update posts are not checked.
            links.TimeStamp(new ISODateTime(true));
            mActivityReporter.Message = SharepointConfiguration.SharepointLinkWritten;
            return true;
        }

        private string parseURL (string url) 
        {
            int index = url.IndexOf(", ");
            if (index != -1)
                return url.Substring(0,index);
            else
                return url;
        }

        private string parseTitle (string url) 
        {
            int index = url.IndexOf(' ');
            if (index != -1)
                return url.Substring(index + 1);
            else
                return url;
        }

        /// <summary>
        /// Parse a links list to PartialLinkData or a node to
        /// PartialLinkData.
        ///
        /// There is more than one way to do this.
        /// Here we obtain the members from the table explicitly.
        /// Use the XML attribute values directly.
        /// </summary>
        /// <param name="node">XML node.</param>
        private PartialLinkData nodeToPartialLinkData (XmlNode node) 
        {
            // Temporaries for discarded data.
            ISODateTime madeAt;
            // Filled by getCommonAttributes; modifiedAt is the only one of these dates stored in
            // the result.
            ISODateTime modifiedAt;

            string serverId;
            string serverName;
            string modifiedBy;

            XmlAttributeCollection attributes = node.Attributes;
            if (attributes == null)
                return null;

            // These start as empty strings because they are passed by ref and must be assigned
            // first.
            serverId = "";
            serverName = "";
            modifiedBy = "";
            getCommonAttributes(attributes,ref serverId, ref serverName, ref modifiedBy, 
                out madeAt, out modifiedAt, false);

            // SharePoint list rows expose their fields as attributes with the ows_ prefix.
            XmlNode urlNode = attributes.GetNamedItem("ows_URL");
            XmlNode commentsNode = attributes.GetNamedItem("ows_Comments");

            // A row without a URL attribute gives null, and both callers skip null rows.
            if 
                (
                urlNode != null
                )
            {
                string url = urlNode.Value;
                // A missing Comments attribute becomes an empty string, not null.
                string comments = 
                    (commentsNode == null ? "" : commentsNode.Value);
                
                parseTitle(url);
                url = parseURL(url);

                // The record keeps the server ID, editor, modification time and comments.
                return new PartialLinkData(serverId,modifiedBy, modifiedAt, comments);
            }

            return null;
        }

        private ArrayList parseLinksList (XmlNode node) 
        {
            // The cache is replaced on every parse, so rows from a previous read never linger,
            // even when the new list is empty.
            m_partialLinkData = new ArrayList();
            ArrayList items = getRows(node);
            foreach (XmlNode n in items) 
            {
                PartialLinkData linkData = nodeToPartialLinkData(n);
                if (linkData != null) 
                {
                    m_partialLinkData.Add(linkData);
                }
            }
            return m_partialLinkData;
        }
    }
}
