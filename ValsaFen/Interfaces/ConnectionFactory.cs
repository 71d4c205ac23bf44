using DorveNex;
using IxlaRen;

namespace ValsaFen.Interfaces
{
	/// <summary>
	/// Creates the connection that serves a workspace's server type.
	/// </summary>
	public class ConnectionFactory
	{
		/// <summary>
		/// Returns null for a workspace that is not shared with a server (or with a server type
		/// no connection serves); callers then skip the server work.
		/// </summary>
		public static IConnection CreateConnection(IWorkspace iw)
		{
			ServerTypes serverType = iw.ServerType;
			if (serverType == ServerTypes.SharePoint || serverType == ServerTypes.SharePoint2007)
				return new ValsaFen.Implementations.SharePoint2007.Connection(iw);
			if (serverType == ServerTypes.Basecamp)
				return new ValsaFen.Implementations.Basecamp.Connection(iw);
			if (serverType == ServerTypes.Cloud)
				return new ValsaFen.Implementations.Cloud.Connection(iw);
			if (serverType == ServerTypes.GoogleDocs)
				return new ValsaFen.Implementations.GoogleDocs.Connection(iw);
			if (serverType == ServerTypes.LocalNetwork)
				return new ValsaFen.Implementations.Local.Connection(iw);
			return null;
		}

		private ConnectionFactory() {}
	}
}
