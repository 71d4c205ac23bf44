/*
 * Basecamp requestor for links that only passes its server ID and URI to Requestor.
 */
using System;
using ValsaFen.Common;
using ValsaFen.Interfaces;
using DorveNex;

namespace ValsaFen.Implementations.Basecamp
{
	public class LinkRequestor : Requestor
	{
		public LinkRequestor(string ServerID, Uri uri) : base (ServerID, uri)
		{
		}
	}
}
