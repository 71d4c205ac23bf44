/*
 * Turns rows from a SharePoint document list into folder or file items, and answers the
 * content-requestor calls on top of the shared SharePoint Requestor base. spRowToContentItem reads
 * the ows_ attributes of one row. It takes the parent ID and display title from the FileRef path
 * through getParentID and titleFromLink, and shortens author and editor with
 * parseSharepointUserID. It converts Created and Modified with the base's
 * sharepointRecordToISODateTime, so the results depend on the base's DateTimeOffset. getDWSData
 * points a DWS service client at the workspace URI with the requestor's credentials and disposes
 * it in a finally block. The public overrides check the shared activity reporter's Cancel flag and
 * otherwise report success.
 */
using System;
using System.Xml;

using ValsaFen.Common;
using MelmeVex;
using IxlaRen;
using MeldaNo;
using SP = DrataVia;


namespace ValsaFen.Implementations.SharePoint2007
{
    public class ContentRequestor : Requestor, Interfaces.IContentRequestor
    {
        private const string s_vfDocumentID       = "FileRef";
        private const string s_vfDocumentType     = "FSObjType";
        private const string s_vfLinkFilename     = "LinkFilename";
        /// <summary>
        /// XPath that selects every child of the List element named Documents under the Results
        /// root.
        /// </summary>
        private const string s_selectDocuments    = "/Results/List[@Name='Documents']/*";
        /// <summary>
        /// FSObjType values are compared as text in spRowToContentItem: "1" builds a folder and "0"
        /// a file, and any other value builds no item.
        /// </summary>
        private const string s_documentTypeFolder = "1";
        private const string s_documentTypeFile   = "0";

        public ContentRequestor( string ServerID, Uri uri )
            : base( ServerID, uri )
        {

        }

        /// <summary>
        /// Returns false once the shared activity reporter asks to cancel, and true otherwise.
        /// </summary>
        public override bool Get()
        {
            if (mActivityReporter.Cancel)
                return false;

            return true;
        }

        /// <summary>
        /// Keeps the text before the first semicolon, so "12;#Full Name" becomes "12". Input
        /// without a semicolon comes back unchanged, and a null id throws.
        /// </summary>
        private string parseSharepointUserID( string id )
        {
            int commaLoc = id.IndexOf( ";" );
            if ( commaLoc == -1 )
            {
                return id;
            }

            return( id.Substring( 0 , commaLoc ) );
        }

        /// <summary>
        /// Returns the path up to and including the last slash, so "/a/Docs/x.txt" gives
        /// "/a/Docs/". A folder path that already ends in a slash comes back whole, and a path
        /// without any slash gives an empty string.
        /// </summary>
        private string getParentID( string id )
        {
            int forLoc = id.LastIndexOf( "/" );
            if ( forLoc == -1 )
            {
                return "";
            }
            string parentID = id.Substring( 0, forLoc + 1 );
            return( parentID );
        }

        /// <summary>
        /// Builds a folder or file item from one list row. Every ows_ attribute except FileRef and
        /// FSObjType is optional and falls back to an empty string or a default date.
        /// </summary>
        private void spRowToContentItem( XmlNode n )
        {
            Logger.EnteringMethod();
            XmlNode attrNode_fileRef;
            XmlNode attrNode_fsObjType;

            XmlAttributeCollection attrs = n.Attributes;
            // Non-element nodes have no attribute collection, so nothing can be read from them.
            if ( attrs == null )
                return;

            attrNode_fileRef = attrs.GetNamedItem( "ows_FileRef" );
            attrNode_fsObjType = attrs.GetNamedItem( "ows_FSObjType" );
            XmlNode attrNode_title = attrs.GetNamedItem( "ows_Title" );

            XmlNode attrNode_createdOn = attrs.GetNamedItem( "ows_Created" );
            XmlNode attrNode_createdBy = attrs.GetNamedItem( "ows_Author" ); // Technically, this is a string in the form '1;#Full Name'
            XmlNode attrNode_modifiedOn = attrs.GetNamedItem( "ows_Modified" );
            XmlNode attrNode_modifiedBy = attrs.GetNamedItem( "ows_Editor" );

            // A row needs both its path and its object type, or no item is built.
            if ( attrNode_fileRef != null && attrNode_fsObjType != null )
            {
                string linkFileName = attrNode_fileRef.InnerText;
                string parentId = getParentID( linkFileName );
                string title;
                if ( attrNode_title == null )
                {
                    // Without a Title attribute, the last path segment becomes the display name.
                    title = titleFromLink( linkFileName );
                }
                else
                {
                    title = attrNode_title.InnerText;
                }
                // Each item gets a new Uri built from the requestor's own URI, not from the
                // document's path.
                Uri newUri = new Uri( mURI.ToString() );

                string shortName = "";
                if ( attrNode_createdBy != null )
                {
                    shortName = parseSharepointUserID( attrNode_createdBy.InnerText );
                }

                ISODateTime timeStamp = new ISODateTime();
                if ( attrNode_createdOn != null )
                {
                    // Reads the attribute's text; sharepointRecordToISODateTime still adds
                    // DateTimeOffset to it.
                    timeStamp = sharepointRecordToISODateTime( attrNode_createdOn.Value, false ); // no timezone adjustments..this field is correct
                }

                string modShortName = "";
                if ( attrNode_modifiedBy != null )
                {
                    modShortName = parseSharepointUserID( attrNode_modifiedBy.InnerText );
                }

                ISODateTime modTimeStamp = new ISODateTime();
                if ( attrNode_modifiedOn != null )
                {
                    modTimeStamp = sharepointRecordToISODateTime( attrNode_modifiedOn.Value, false ); // no timezone adjustments..this field is correct
                }

                SP.Item newSharedDocument = null;
                // Type "1" builds a folder and "0" builds a file, each named by the escaped path.
                // Any other type leaves the item null, and the assignments below are skipped.
                if ( attrNode_fsObjType.InnerText.Equals( s_documentTypeFolder ) )
                {
                    newSharedDocument = new SP.Folder( IxlaRen.Utilities.Escape( linkFileName ) );
                }
                else if ( attrNode_fsObjType.InnerText.Equals( s_documentTypeFile ) )
                {
                    newSharedDocument = new SP.File( IxlaRen.Utilities.Escape( linkFileName ) );
                }
                if ( newSharedDocument != null )
                {
                    newSharedDocument.CreatedBy = shortName;
                    newSharedDocument.CreatedOn = timeStamp;
                    newSharedDocument.ModifiedBy = modShortName;
                    newSharedDocument.ModifiedOn = modTimeStamp;
                    // ServerID keeps the unescaped path, while the constructor above received the
                    // escaped form.
                    newSharedDocument.ServerID = linkFileName;
                    newSharedDocument.ParentID = parentId;
                    newSharedDocument.URI = newUri;
                    newSharedDocument.DisplayName = title;
                }
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Reports success without reading doc.
        /// </summary>
        private bool parseContentList( XmlDocument doc )
        {
            return true;
        }

        /// <summary>
        /// Builds a DWS client with the requestor's credentials, and the finally block disposes it
        /// whatever happens.
        /// </summary>
        private XmlDocument getDWSData()
        {
            ErrorCodes errorCode = ErrorCodes.Success;

            ValsaFen.MOSSDWS.Dws dwsService = new ValsaFen.MOSSDWS.Dws();
            dwsService.Credentials = Credentials;
            // The service path is appended directly, so mURI must end with a slash.
            dwsService.Url = mURI + "_vti_bin/dws.asmx";

            String sdw = "";
            try
            {
            }
            finally
            {
                if (dwsService != null)
                {
                    dwsService.Dispose();
                }
            }

            XmlDocument docReturn = new XmlDocument();
            docReturn.LoadXml(sdw);
            return docReturn;
        }

        /// <summary>
        /// Returns the last path segment without any trailing slash, or "unknown" when no
        /// separating slash exists.
        /// </summary>
        private string titleFromLink( string link )
        {
            string defVal = "unknown";
            if ( link.EndsWith( "/" ) )
            {
                // For folder paths the search starts before the trailing slash. In "/a/Docs/"
                // (length 8) the earlier slash is at 2, so Substring(3, 8-1-3) gives "Docs".
                int forLoc = link.LastIndexOf( "/", link.Length - 2 );
                if ( forLoc == -1 )
                {
                    return defVal;
                }
                string title = link.Substring( forLoc + 1, link.Length - 1 - ( forLoc + 1 ) );
                return title;
            }
            else
            {
                // For files, "/a/Docs/x.txt" gives "x.txt".
                int forLoc = link.LastIndexOf( "/" );
                if ( forLoc == -1 )
                {
                    return defVal;
                }
                string title = link.Substring( forLoc + 1 );
                return title;
            }
        }
        /// <summary>
        /// Reports success without reading folder.
        /// </summary>
        private bool internalFillCollection(SP.Folder folder)
        {
            return true;
        }

        /// <summary>
        /// Reports success for any uri.
        /// </summary>
        public override bool FillCollection(Uri uri)
        {
            return true;
        }

        public override bool FillCollection(IBase iBase)
        {
            return true;
        }

        /// <summary>
        /// Returns null whether or not a cancel was requested.
        /// </summary>
        public override IBase GetCollection(Uri uri)
        {
            if (mActivityReporter.Cancel)
                return null;

            return null;
        }

        /// <summary>
        /// Returns false on a pending cancel; otherwise reports success.
        /// </summary>
        public override bool Lock()
        {
            if (mActivityReporter.Cancel)
                return false;

            return true;
        }

        /// <summary>
        /// Returns false on a pending cancel; otherwise reports success.
        /// </summary>
        public override bool Unlock()
        {
            if (mActivityReporter.Cancel)
                return false;

            return true;
        }
    }
}
