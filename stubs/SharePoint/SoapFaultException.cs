// Stand-in for a SharePoint 2007 server, which can't be had: written from the program's calls.

using System;

namespace SharePointStandIn
{
	/// <summary>
	/// A call the site refuses; the server answers it with a SOAP fault carrying the message.
	/// </summary>
	public class SoapFaultException : Exception
	{
		public SoapFaultException(string message) : base(message)
		{
		}
	}
}
