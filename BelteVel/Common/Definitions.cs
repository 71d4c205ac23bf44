/*
 * Named integer constants give positions in an image list that user interface controls share. The
 * class only supplies the numbers and holds no images, so each value must match the image order
 * where the list is built.
 */
namespace BelteVel.Common
{
	/// <summary>
	/// Image list indices shared by the user interface.
	/// </summary>
	public class Definitions
	{
		public const int ciFolder = 0;
		public const int ciFolderNew = 1;
		public const int ciWorkspaceShared = 2;
		public const int ciWorkspaceNew = 3;
		public const int ciWorkspaceUnread = 4;
		public const int ciMemberFolder = 5;
		public const int ciMember = 6;
		public const int ciMemberNew = 7;
		public const int ciDelete = 8;
		public const int ciShare = 9;
		public const int ciTemplate = 10;
		public const int ciTemplateNew = 11;
		public const int ciImportPeople = 12;
		public const int ciWorkspaceLocal = 13;
	}
}
