// Stand-in support, linked into each stand-in server under stubs/ (S3, SharePoint, Basecamp): the
// HTTP listener on 127.0.0.1 that hands the server its requests.

using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace StandIn
{
	/// <summary>
	/// Listens on http://127.0.0.1:port/ (a free port when port is 0) and passes each request to
	/// Serve on a background thread, one at a time, until disposed.
	/// </summary>
	public abstract class HttpServer : IDisposable
	{
		private readonly HttpListener mListener = new HttpListener();

		/// <summary>The server's address, ending as the program's setting for it takes it.</summary>
		public string Url { get; private set; }

		protected HttpServer(int port, string urlEnd)
		{
			if (port == 0)
			{
				TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
				probe.Start();
				port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop();
			}
			Url = "http://127.0.0.1:" + port + urlEnd;
			mListener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		}

		protected abstract void Serve(HttpListenerContext context);

		public void Start()
		{
			mListener.Start();
			Thread thread = new Thread(run);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Dispose()
		{
			mListener.Close();
		}

		private void run()
		{
			while (mListener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = mListener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				Serve(context);
			}
		}
	}
}
