/*
 * Base class for the SharePoint requestors. It holds the list view ID, the server's GMT offset and
 * a date offset, and provides the SOAP calls and text conversions the derived classes share.
 * getListItems and postListItems each create a Lists client with the requestor's credentials, an
 * optional proxy and the lists.asmx URL, make one call, report any failure through the activity
 * reporter and dispose the client. The getRows overloads flatten returned XML into row lists, and
 * getCommonAttributes reads the standard row attributes. initCAML, then appendListItemXML or
 * appendListItemRemoveXML, write a CAML Batch of Method elements. Dates pass through the ISO
 * converters, and fromMyText/toMyText and fromMyNotes/toMyNotes convert between plain text and the
 * HTML stored on the server.
 */
using System;
using System.Collections;
using System.Text;
using System.Xml;
using System.Net;
using System.Web;

using ValsaFen.Common;
using IxlaRen;
using DorveNex;
using MelmeVex;
using MeldaNo;
using GaldaBex;
using ValsaFen.MOSSLists;
using ValsaFen.MOSSViews;

namespace ValsaFen.Implementations.SharePoint2007
{

    public class Requestor : Common.Requestor
    {
        protected const string s_wss3IDString = "http://schemas.microsoft.com/sharepoint/v3";
        protected const string cViewID = "ViewID";
        protected const string cSpaces = "     ";
        protected const string s_sharepointNamespace = "http://schemas.microsoft.com/sharepoint/soap/";
        /// <summary>
        /// The "sp" prefix in this XPath must be bound to s_sharepointNamespace in an
        /// XmlNamespaceManager before it is evaluated.
        /// </summary>
        protected const string s_newFieldsXPath = "/sp:Results/sp:NewFields/sp:Method/sp:Field";
        protected const string s_prefix = "Task";
        protected const string cFSObjType = "FSObjType";
        protected const string sRequestorID = "Requestor";

        protected const string s_xmlIntro = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>";
        /// <summary>
        /// OnError="Continue" lets the server go on with later Methods after one fails, and {0}
        /// takes the view name.
        /// </summary>
        protected const string s_openBatch = "<Batch OnError=\"Continue\" PreCalc=\"TRUE\" ListVersion=\"0\" ViewName=\"{0}\">";
        /// <summary>
        /// {0} is the Method ID, which the reply's Result elements echo; getRows(string, string)
        /// matches on it. {1} is one of the s_CAMLMethod commands.
        /// </summary>
        protected const string s_openMethod = "<Method ID=\"{0}\" Cmd=\"{1}\">";
        protected const string s_closeMethod = "</Method>";
        protected const string s_closeBatch = "</Batch>";

        /// <summary>
        /// Row attributes returned by GetListItems carry this prefix, so "ows_" + "ID" reads an
        /// item's ID.
        /// </summary>
        protected const string s_owsPrefix = "ows_";
        protected const string s_vfID = "ID";
        protected const string s_vfTitle = "Title";
        protected const string s_vfCreatedOn = "Created";
        protected const string s_vfCreatedBy = "Author";
        protected const string s_vfModifiedOn = "Modified";
        protected const string s_vfModifiedBy = "Editor";

        protected const string s_CAMLMethodNew = "New";
        protected const string s_CAMLMethodUpdate = "Update";
        protected const string s_CAMLMethodDelete = "Delete";

        /// <summary>
        /// Already URL-encoded, so it can be appended to a URL as is.
        /// </summary>
        protected const string s_sharedDocumentsFolder = "Shared%20Documents";
        protected const string s_brinetixFolder = "BrineTix";

        /// <summary>
        /// Server offset from GMT in minutes, used by both ISO date converters.
        /// </summary>
        protected int mServerMinutesFromGMT;
        /// <summary>
        /// Added to every row date in sharepointRecordToISODateTime; sharepointFieldToISODateTime
        /// does not use it.
        /// </summary>
        protected TimeSpan m_dateTimeOffset;
        /// <summary>
        /// Once this is non-empty, EnsureView skips the view lookup.
        /// </summary>
        protected string mViewID;

        public string ViewID { get { return mViewID; } set { mViewID = value; } }
        public int ServerMinutesFromGMT { get { return mServerMinutesFromGMT; } set { mServerMinutesFromGMT = value; } }
        public virtual TimeSpan DateTimeOffset { get { return m_dateTimeOffset; } set { m_dateTimeOffset = value; } }

        public Requestor(string ServerID, Uri uri)
            : base(ServerID, uri)
        {

        }

        /// <summary>
        /// Writes the raw list definition that GetList returns for mServerID to standard output.
        /// </summary>
        protected void showSchema(Lists ls)
       {
            Logger.EnteringMethod();

            // Display the raw contents

            XmlNode xmlNode = ls.GetList(mServerID);
            Console.WriteLine(xmlNode.OuterXml);

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Logs entry and exit and returns true, so Delete proceeds on every call.
        /// </summary>
        protected bool verifyToolExistence(ErrorCodes errorCode)
        {
            Logger.EnteringMethod();
            return Logger.ExitingMethod(true);
        }

        /// <summary>
        /// Appends suffix to the absolute URI and encodes spaces. AbsoluteUri is already escaped,
        /// so the Replace mostly affects the suffix: "Shared Documents/" becomes
        /// "Shared%20Documents/".
        /// </summary>
        protected string generateURL(Uri uri, string suffix)
        {
            string url = uri.AbsoluteUri + suffix;

            // replace blanks w/ %20 encoded
            url = url.Replace(" ", "%20");
            return url;
        }

        /// <summary>
        /// Returns null when no proxy is configured, so the service then uses its default
        /// connection.
        /// </summary>
        protected WebProxy generateProxy()
        {
            WebProxy proxy = null;
            if ( ApplicationConfiguration.HasProxy )
            {
                string proxyServer = ApplicationConfiguration.ProxyServerValue;
                int proxyPort = ApplicationConfiguration.ProxyPortValue;
                // The proxy authenticates with the same credentials as the service itself.
                proxy = new WebProxy( proxyServer, proxyPort );
                proxy.Credentials = Credentials;
            }
            return proxy;
        }

        /// <summary>
        /// Returns the list's ID only when Title equals name and ServerTemplate equals templateID,
        /// both by exact case-sensitive comparison; otherwise it returns null. Missing attributes
        /// count as empty strings, so a matching node without an ID returns "".
        /// </summary>
        protected string parseForID(XmlNode xmlNode, string name, string templateID)
        {
            XmlAttributeCollection attrs = xmlNode.Attributes;
            XmlNode idNode = attrs.GetNamedItem(s_vfID);
            XmlNode titleNode = attrs.GetNamedItem(s_vfTitle);
            XmlNode baseTypeNode = attrs.GetNamedItem("BaseType");
            XmlNode serverTemplateNode = attrs.GetNamedItem("ServerTemplate"); // 100 = List, 101 = document library

            string id;
            if (idNode == null)
            {
                id = "";
            } 
            else
            {
                id = idNode.Value;
            }

            string title;
            if (titleNode == null)
            {
                title = "";
            }
            else
            {
                title = titleNode.Value;
            }

            string baseType;
            if (baseTypeNode == null)
            {
                baseType = "";
            }
            else
            {
                baseType = baseTypeNode.Value;
            }

            string serverTemplate;
            if (serverTemplateNode == null)
            {
                serverTemplate = "";
            }
            else
            {
                serverTemplate = serverTemplateNode.Value;
            }

            if ((title == name) && (templateID == serverTemplate))
            {
                return id;
            }
            return null;
        }

        /// <summary>
        /// Fetches up to 10000 rows of list mServerID from the lists service under uri. ID, Author,
        /// Created, Editor and Modified are always requested, along with any FieldRef XML passed in
        /// moreViewFields.
        /// </summary>
        protected XmlNode getListItems(Uri uri, string viewID, string moreViewFields)
        {

            ErrorCodes errorCode = ErrorCodes.Success;

            Lists listsService = new Lists();
            listsService.Credentials = Credentials;
            listsService.Url = generateURL(uri, "_vti_bin/lists.asmx");
            listsService.Proxy = generateProxy();

            XmlDocument xmlDoc = new XmlDocument();
            
            XmlNode query = xmlDoc.CreateNode(XmlNodeType.Element, "Query", "");
            XmlNode viewFields = xmlDoc.CreateNode(XmlNodeType.Element, "ViewFields", "");
            XmlNode queryOptions = xmlDoc.CreateNode(XmlNodeType.Element, "QueryOptions", "");

            // Asks the server to return dates in UTC.
            queryOptions.InnerXml = "<DateInUtc>TRUE</DateInUtc>";
            string collectStr = "<FieldRef Name='ID' />";
            collectStr += "<FieldRef Name='Author' />";
            collectStr += "<FieldRef Name='Created' />";
            collectStr += "<FieldRef Name='Editor' />";
            collectStr += "<FieldRef Name='Modified' />";

            if (moreViewFields != null)
            {
                collectStr += moreViewFields;
            }
            
            viewFields.InnerXml = collectStr;

            XmlNode ndReturn = null;

            try
            {
                // With an empty view ID the server uses the list's default view; the message only
                // tells the user.
                if (viewID == null || viewID.Length == 0)
                {
                    mActivityReporter.Message = "   List View undefined. Using the current default List View";
                }
                // The Query element is empty, so every row of the view comes back, up to the 10000
                // row limit.
                ndReturn = listsService.GetListItems(mServerID, viewID, query, viewFields, "10000", queryOptions, "");
            }
            catch (WebException e)
            {
                // Failures are reported but not rethrown, and the caller gets null.
                errorCode = ErrorInterpreter.InterpretException(e);
                mActivityReporter.ReportError(errorCode, e.Message);
            }
            catch (System.Exception e)
            {
                errorCode = ErrorInterpreter.InterpretException(e);
                mActivityReporter.ReportError(errorCode, e.Message);
            }
            finally
            {
                if (listsService != null)
                {
                    // Dispose of the listsService since we're done using it
                    listsService.Dispose();
                    listsService = null;
                }
            }

            return ndReturn;
        }
        
        /// <summary>
        /// Sends a complete CAML Batch string to UpdateListItems for list mServerID. It returns the
        /// server's reply, or null if parsing or the call failed; on failure the batch XML is also
        /// written to the log.
        /// </summary>
        protected XmlNode postListItems(string xml)
        {
            ErrorCodes errorCode = ErrorCodes.Success;

            Lists listsService = new Lists();
            listsService.Credentials = Credentials;
            listsService.Url = generateURL(mURI, "_vti_bin/lists.asmx");
            listsService.Proxy = generateProxy();

            XmlNode newNode = null;

            try
            {
                // Construct the document from the entire xml string (this is weird)
                XmlDocument doc = new XmlDocument();
                // A malformed batch fails here and is handled by the System.Exception branch.
                doc.LoadXml(xml);

                // Construct the document starting at the batch (the true root)
                newNode = listsService.UpdateListItems(mServerID, doc.DocumentElement);
            }
            catch (WebException e)
            {
                errorCode = ErrorInterpreter.InterpretException(e);
                mActivityReporter.ReportError(errorCode, e.Message);
                Logger.LogError(xml);
            }
            catch (System.Exception e)
            {
                errorCode = ErrorInterpreter.InterpretException(e);
                mActivityReporter.ReportError(errorCode, e.Message);
                Logger.LogError(xml);
            }
            finally
            {
                if (listsService != null)
                {
                    // Dispose of the listsService since we're done using it
                    listsService.Dispose();
                    listsService = null;
                }
            }

            if (errorCode != ErrorCodes.Success)
            {
                return null;
            }

            return newNode;
        }

        /// <summary>
        /// Collects the child nodes of each top-level Result whose ID equals marker and ignores
        /// Results with other IDs. Every Result must carry an ID attribute, or .Value throws.
        /// </summary>
        protected ArrayList getRows(string xml, string marker)
        {
            ArrayList aRows = new ArrayList();

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            foreach (XmlNode task in doc.DocumentElement)
            {
                if (task.Name == "Result")
                {
                    string name;
                    name = task.Attributes[s_vfID].Value;
                    if ((name != null) && (name == marker))
                    {
                        foreach (XmlNode target in task)
                        {
                            aRows.Add(target);       
                        }
                    }
                }
            }

            return aRows;
        }       
        
        /// <summary>
        /// A value ending in "#0" means a file, and any other non-null value means a folder. So
        /// "3;#0" gives false, "3;#1" gives true, and a null node gives false.
        /// </summary>
        protected bool isFolder(XmlNode testNode)
        {
            if (testNode == null)
            {
                return false;
            }
            string val = testNode.Value;
            if (val.EndsWith("#0"))
            {
                return false;
            }
            return true;
        }

        protected ArrayList getRows( XmlNode n )
        {
            ArrayList aRows = new ArrayList();

            // The XML we get back from a SharePoint service is <Results><List><z:data><z:row ...
            // But in 'listsService.GetListItems()', we get back a XmlNode whose node
            // name is "rs:data" instead of "z:data" and a node name "Result" for each row.
            //
            // So need instead: <Results><List><rs:data><Result ...
            //
            // In either case, get list the source list items.
            foreach (XmlNode node in n)
            {
                // Only direct children named rs:data or Result are searched, and only their z:row
                // children become rows; deeper levels are not visited.
                if (node.Name.Equals("rs:data") || node.Name.Equals("Result"))
                {
                    foreach (XmlNode subnode in node)
                    {
                        if (subnode.Name.Equals("z:row")) // in 'listsService.GetListItems()' we get "Result" tags..
                        {
                            aRows.Add(subnode);
                        }
                    }
                }
            }
            return aRows;
        }

        /// <summary>
        /// Parses the text with the current culture and adds DateTimeOffset. When requested, it
        /// also shifts the result by the local offset minus the server offset: with local UTC+2
        /// (120) and the server at 60, it adds 60 minutes.
        /// </summary>
        protected ISODateTime sharepointRecordToISODateTime( string sharepointRecordDateTime, bool requiresTimeZoneAdjustment )
        {
            DateTime sharepointRecordDateTimeWithOffset = Convert.ToDateTime(sharepointRecordDateTime);
            sharepointRecordDateTimeWithOffset = sharepointRecordDateTimeWithOffset.Add(m_dateTimeOffset);

            ISODateTime isodt = new ISODateTime( sharepointRecordDateTimeWithOffset );
            
            if ( requiresTimeZoneAdjustment )
            {
                // The offset is taken for the current moment, so a record from the other side of a
                // daylight-saving change still uses today's offset.
                TimeSpan currentLocalTimeOffsetFromUTC = TimeZone.CurrentTimeZone.GetUtcOffset( DateTime.Now );
                // Hours*60 + Minutes keeps the sign: an offset of -5:30 gives -300 + -30 = -330.
                int currentTimeZoneMinuteOffsetFromGMT = ( currentLocalTimeOffsetFromUTC.Hours * 60 ) + currentLocalTimeOffsetFromUTC.Minutes;
                int adjustMinutes = currentTimeZoneMinuteOffsetFromGMT - mServerMinutesFromGMT;
                isodt.AddMinutes( adjustMinutes );
            }

            return isodt;
        }

        /// <summary>
        /// Shifts the opposite way (server minus local) and clears the UTC flag. With local 120 and
        /// the server at 60, it subtracts 60 minutes; DateTimeOffset is not applied here.
        /// </summary>
        protected ISODateTime sharepointFieldToISODateTime( string sharepointFieldDateTime )
        {
            DateTime sharepointFieldTime = Convert.ToDateTime( sharepointFieldDateTime );

            ISODateTime isodt = new ISODateTime( sharepointFieldTime );

            TimeSpan currentLocalTimeOffsetFromUTC = TimeZone.CurrentTimeZone.GetUtcOffset( DateTime.Now );
            int currentTimeZoneMinuteOffsetFromGMT = ( currentLocalTimeOffsetFromUTC.Hours * 60 ) + currentLocalTimeOffsetFromUTC.Minutes;
            int adjustMinutes = mServerMinutesFromGMT - currentTimeZoneMinuteOffsetFromGMT;
            isodt.AddMinutes( adjustMinutes );

            isodt.ClearUTC();

            return isodt;
        }

        /// <summary>
        /// Formats through ISODateTime as a Zulu string, with no offsets applied.
        /// </summary>
        protected string ISODateTimeToSharePoint( ISODateTime isodt )
        {
            string spDateTime = isodt.ToZuluString();
            return spDateTime;
        }

        /// <summary>
        /// "12;#Full Name" becomes "12"; text without a semicolon is returned unchanged.
        /// </summary>
        protected string chopUserID( string userID )
        {
            int commaLoc = userID.IndexOf( ";" );
            if ( commaLoc == -1 )
            {
                return userID;
            }
            return userID.Substring( 0, commaLoc );
        }

        /// <summary>
        /// Assigns the ref values only when their attribute exists, so the caller's initial values
        /// survive a missing attribute. The out dates default to a new ISODateTime. createdBy and
        /// modifiedBy keep the raw attribute text, such as "12;#Full Name".
        /// </summary>
        protected void getCommonAttributes(XmlAttributeCollection attrs, ref string ServerID, ref string createdBy, ref string modifiedBy, out ISODateTime createdOn, out ISODateTime modifiedOn, bool requiresTimeZoneAdjustment)
        {
            Logger.EnteringMethod();

            createdOn = new ISODateTime();
            modifiedOn = new ISODateTime();
            XmlNode n;

            n = attrs.GetNamedItem(s_owsPrefix + s_vfID);
            if (n != null)
                ServerID = n.Value;
            n = attrs.GetNamedItem(s_owsPrefix + s_vfCreatedBy);
            if (n != null)
                createdBy = n.Value;
            n = attrs.GetNamedItem(s_owsPrefix + s_vfCreatedOn);
            if (n != null)
                createdOn = sharepointRecordToISODateTime(n.Value, requiresTimeZoneAdjustment);
            n = attrs.GetNamedItem(s_owsPrefix + s_vfModifiedBy);
            if (n != null)
                modifiedBy = n.Value;
            n = attrs.GetNamedItem(s_owsPrefix + s_vfModifiedOn);
            if (n != null)
                modifiedOn = sharepointRecordToISODateTime(n.Value, requiresTimeZoneAdjustment);

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Writes a complete Delete Method: id is the Method ID echoed in the reply, and serverID
        /// is the list item's ID.
        /// </summary>
        protected void appendListItemRemoveXML( StringBuilder sb, string id, string serverID )
        {
            Logger.EnteringMethod();

            sb.AppendFormat(s_openMethod, id, s_CAMLMethodDelete);
            sb.AppendFormat("<Field Name='ID'>{0}</Field>", serverID);
            sb.Append(s_closeMethod);

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Opens a Method and leaves it open for Field elements, so s_closeMethod must follow
        /// before the batch is closed. Derived classes may override it.
        /// </summary>
        protected virtual void appendListItemXML( StringBuilder sb, string id, string cmd )
        {
            Logger.EnteringMethod();

            sb.AppendFormat(s_openMethod, id, cmd);

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Starts a batch with the XML declaration and a Batch opener naming viewID. Method
        /// elements and s_closeBatch must follow before postListItems can parse it.
        /// </summary>
        protected void initCAML( StringBuilder xml, string viewID )
        {
            Logger.EnteringMethod();

            xml.Append(s_xmlIntro);
            xml.AppendFormat(s_openBatch, viewID);

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Reports success without touching the workspace.
        /// </summary>
        public override bool EnsureLayout(IWorkspace iw)
        {
            return true;
        }

        /// <summary>
        /// Returns an empty location for any model.
        /// </summary>
        protected string buildLocation( IModel iModel)
        {
            return "";
        }

        /// <summary>
        /// Sets mViewID to the Name of the first view whose lower-cased Url contains viewName, then
        /// stops. If no view matches, mViewID is unchanged. viewName must already be lower-case, as
        /// EnsureView passes it.
        /// </summary>
        private void parseViewCollection(string viewName, XmlNode n)
        {
            Logger.EnteringMethod();

            foreach (XmlNode view in n)
            {
                XmlAttributeCollection attrs = view.Attributes;
                XmlNode displayNameNode = attrs.GetNamedItem("DisplayName");
                XmlNode idNode = attrs.GetNamedItem("Name");
                XmlNode uriNode = attrs.GetNamedItem("Url");

                if (displayNameNode != null)
                {
                    string displayName = displayNameNode.Value;
                }

                string id = (idNode == null) ? "" : idNode.Value;
                string strUri = (uriNode == null) ? "" : uriNode.Value;

                strUri = strUri.ToLower();

                int pos = strUri.IndexOf(viewName);
                if (pos != -1)
                {
                    mViewID = id;
                    break;
                }
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Looks the view up at most until it is found, because a non-empty mViewID returns early.
        /// The result is true even when the lookup fails or finds nothing, so callers must check
        /// ViewID themselves.
        /// </summary>
        public override bool EnsureView( IWorkspace iw )
        {
            if (mViewID != null && mViewID.Length > 0 )
            {
                return true;
            }

            Views viewsService = new Views();
            viewsService.Credentials = Credentials;
            // Unlike generateURL, this concatenation encodes no spaces and needs mURI to end with
            // a slash.
            viewsService.Url = mURI + "_vti_bin/views.asmx";
            viewsService.Proxy = generateProxy();

            XmlNode ndReturn = null;

            ErrorCodes errorCode = ErrorCodes.Success;

            try
            {
                ndReturn = viewsService.GetViewCollection(mServerID);
                parseViewCollection(iw.ServerListViewName.ToLower(), ndReturn );
            }
            catch ( WebException webex )
            {
                // Web errors are only mapped here and not reported, while other exceptions go to
                // the activity reporter.
                errorCode = ErrorInterpreter.InterpretException( webex );
            }
            catch ( System.Exception ex )
            {
                errorCode = ErrorInterpreter.InterpretException( ex );
                mActivityReporter.ReportError( errorCode, ex.Message );
            }
            finally
            {
                if ( viewsService != null )
                {
                    // Dispose of the viewsService since we're done using it
                    viewsService.Dispose();
                    viewsService = null;
                }
            }
            return true;
        }

        /// <summary>
        /// Succeeds whenever verifyToolExistence returns true, which it does for every call.
        /// </summary>
        public override bool Delete()
        {
            if (!verifyToolExistence(ErrorCodes.ToolNotFound))
                return false;

            return true;
        }

        /// <summary>
        /// Escapes text for HTML storage. &amp; is replaced first so the entities added afterwards
        /// are not escaped again. CRLF, CR and vertical tab become &lt;br /&gt;, a lone LF is kept,
        /// and a tab becomes two &amp;nbsp;. Example: "a&lt;b\r\n\tc" becomes "a&amp;lt;b&lt;br
        /// /&gt;&amp;nbsp;&amp;nbsp;c".
        /// </summary>
        protected string fromMyText(string text)
        {
            if (text == null) return null;

            text = text.Replace("&", "&amp;");
            text = text.Replace("<", "&lt;");
            text = text.Replace(">", "&gt;");
            text = text.Replace("\"", "&quot;");
            // <br /> is inserted after < and > are escaped, so its angle brackets survive.
            text = text.Replace("\r\n", "<br />");
            text = text.Replace("\r", "<br />");
            text = text.Replace("\u000B", "<br />");
            text = text.Replace("\t", "&nbsp;&nbsp;");
            text = text.Trim();
            return text;
        }

        protected string toMyText(string text)
        {
            if (text == null) return null;

            // NOTE order matters here!!!
            text = text.Replace("<br>", "\r\n");
            text = text.Replace("<br/>", "\r\n");
            text = text.Replace("<br />", "\r\n");
            text = text.Replace("&amp;", "&");
            text = text.Replace("&lt;", "<");
            text = text.Replace("&gt;", ">");
            text = text.Replace("&quot;", "\"");
            // Pairs are matched before single &nbsp;, so three in a row become a tab plus a space.
            text = text.Replace("&nbsp;&nbsp;", "\t");
            text = text.Replace("&nbsp;", " " );
            text = text.Trim();
            return text;
        }

        /// <summary>
        /// Trims, escapes with fromMyText and wraps the result in &lt;div&gt;…&lt;/div&gt;, so "a
        /// &amp; b" becomes "&lt;div&gt;a &amp;amp; b&lt;/div&gt;". Whitespace-only notes give an
        /// empty string, and null gives null.
        /// </summary>
        protected string fromMyNotes(string notes)
        {
            if (notes == null)
            {
                return null;
            }
            string noted = notes.Trim();
            if (noted.Length > 0)
            {
                noted = fromMyText(noted);
                if (!(noted.StartsWith("<div>")))
                {
                    noted = "<div>" + noted;
                }
                if (!(noted.EndsWith("</div>")))
                {
                    noted = noted + "</div>";
                }
            }
            return noted;
        }

        /// <summary>
        /// Reverses fromMyNotes by removing one leading &lt;div&gt; (5 characters) and one trailing
        /// &lt;/div&gt; (6 characters), then decoding with toMyText. Null or empty input gives an
        /// empty string, not null.
        /// </summary>
        protected string toMyNotes(string spNotes)
        {
            if ((spNotes == null) || (spNotes.Length == 0))
            {
                return "";
            }
            spNotes = spNotes.Trim();
            if (spNotes.StartsWith("<div>"))
            {
                spNotes = spNotes.Substring(5);
            }
            if (spNotes.EndsWith("</div>"))
            {
                spNotes = spNotes.Substring(0, spNotes.Length - 6);
            }
            spNotes = toMyText(spNotes);
            return spNotes;
        }
    }
}
