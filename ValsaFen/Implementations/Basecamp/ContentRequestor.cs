/*
 * Basecamp requestor whose two operations, posting a tracker file and finding projects, both
 * return null without using their arguments, so callers must handle a null result.
 */
using System;

using System.Windows.Forms;

using ValsaFen.Common;
using ValsaFen.Interfaces;
using ValsaFen.Implementations.Common;

using IxlaRen;
using CymeRo;
using ValtaTix;
using TDINETMemberModel;
using DrataVia;

namespace ValsaFen.Implementations.Basecamp
{
	public class ContentRequestor : Requestor
	{
		public ContentRequestor(string ServerID, Uri uri) : base (ServerID, uri)
		{
		}

        public string PostTrackerFile(string name, RecordSet rs)
        {
            return null;
        }

        public Uri[] FindProjects()
        {
            return null;
        }
    }
}
