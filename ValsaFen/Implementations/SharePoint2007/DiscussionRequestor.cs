/*
 * Discussion-list requestor on the shared SharePoint base. Get, Lock and Unlock return false once
 * the shared activity reporter asks to cancel and true otherwise, and parseDiscussionList reports
 * success without reading its node.
 */
using System;
using System.Xml;
using System.Web;

using DrataVia;
using IxlaRen;
using TDINETMemberModel;

namespace ValsaFen.Implementations.SharePoint2007
{
    public class DiscussionRequestor : Requestor, Interfaces.IDiscussionRequestor
    {
        public DiscussionRequestor( string ServerID, Uri uri )
            : base( ServerID, uri )
        {

        }

        public override bool Get()
        {
            if (mActivityReporter.Cancel)
                return false;

            return true;
        }

        private bool parseDiscussionList(XmlNode node)
        {
            return true;
        }

 
        public override bool Lock()
        {
            if (mActivityReporter.Cancel)
                return false;

            return true;
        }

        public override bool Unlock()
        {
            if (mActivityReporter.Cancel)
                return false;

            return true;
        }

    }
}
