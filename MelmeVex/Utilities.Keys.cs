namespace MelmeVex
{
	public partial class Utilities
	{
		/// <summary>
		/// The storage account's access key ID and secret key (S3), and the initialisation
		/// vector and key that packaged workspaces are encrypted with. The shipped values lived in
		/// the native engine and are not in the source; none is made up here, so they are empty
		/// until the owner supplies them.
		/// </summary>
		public static string AppID = "";

		public static string VersionID = "";

		public static string IntV = "";

		public static string IntVK = "";
	}
}
