/*
 * Basecamp requestor for discussions that adds nothing to Requestor; its only constructor passes
 * the server ID and URI straight to the base.
 */
using System;
using System.Web.Services.Protocols;
using System.Windows.Forms;

using ValsaFen.Common;
using ValsaFen.Interfaces;
using ValsaFen.Implementations.Common;

using IxlaRen;
using CymeRo;
using ValtaTix;
using TDINETMemberModel;

namespace ValsaFen.Implementations.Basecamp
{
	public class DiscussionRequestor : Requestor
	{
        public DiscussionRequestor(string ServerID, Uri uri)
            : base(ServerID, uri)
		{
		}
	}
}
