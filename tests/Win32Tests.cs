using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using DorveNex;
using IxlaRen;
using Xunit;

// The jobs that call Windows system DLLs, which under Mono are the stand-ins of stubs/Win32.
public class Win32Tests
{
	[Fact]
	public void Basecamp_NoServerAtTheAddress_ConnectFailsServerNotFound()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
		listener.Stop();

		Workspace ws = new Workspace();
		ws.ServerType = ServerTypes.Basecamp;
		ws.ServerURL = url;
		ValsaFen.Implementations.Basecamp.Connection c = new ValsaFen.Implementations.Basecamp.Connection(ws);
		Assert.False(c.Connect(new Uri(url)));
		Assert.Equal(ValsaFen.Common.ErrorCodes.ServerNotFound, c.ActivityReporter.Status);
	}

	// As the hyperlink view lists a task's links (its test takes a file type's icon): a link with
	// no file type gets the folder icon, as a bitmap.
	[Fact]
	public void FileImages_NoFileType_GivesTheFolderIcon()
	{
		Assert.Equal(new Size(32, 32), FenvoVan.FileImages.GetFileIcon("").ToBitmap().Size);
	}
}
