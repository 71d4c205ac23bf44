using MeldaNo;
using MelmeVex;
using GaldaBex;
using Microsoft.Win32;
using System.Windows.Forms;


namespace ValsaFen.Common
{
	/// <summary>
	/// XML attribute names used when publishing a project.
	///	</summary>
	public class Strings
	{

		#region XML Attributes

		#region Model Attributes
		/// <summary> string = System </summary>
		private const string s_system = "System";
		/// <summary> string = connectionType </summary>
		private const string s_connectionType = "connectionType";
		/// <summary> string = ModelType </summary>
		private const string s_modelType = "ModelType";
		/// <summary> string = WorkspaceID </summary>
		private const string s_workspaceID = "WorkspaceID";
		/// <summary> string = ID </summary>
		private const string s_id = "ID";
		/// <summary> string = URI </summary>
		private const string s_uri = "URI";
		/// <summary> string = ServerID </summary>
		private const string s_serverIntegrationID = "ServerID";
		/// <summary> string = DesktopIntegrationID </summary>
		private const string s_desktopIntegrationID = "DesktopIntegrationID";
		/// <summary> string = CreatedOn </summary>
		private const string s_createdOn = "CreatedOn";
		/// <summary> string = CreatedBy </summary>
		private const string s_createdBy = "CreatedBy";
		/// <summary> string = ModifiedOn </summary>
		private const string s_modifiedOn = "ModifiedOn";
		/// <summary> string = ModifiedBy </summary>
		private const string s_modifiedBy = "ModifiedBy";
		/// <summary> string = CreatedWorkspace </summary>
		private const string s_createdWorkspace = "CreatedWorkspace";
		/// <summary> string = DisplayName </summary>
		private const string s_displayName = "DisplayName";
		/// <summary> string = Description </summary>
		private const string s_description = "Description";

		
		/// <summary> string = PrivateLastModified </summary>
		private const string s_privateLastModified = "PrivateLastModified";
		/// <summary> string = PublicLastModified </summary>
		private const string s_publicLastModified = "PublicLastModified";

		/// <summary> string = PublishedBy </summary>
		private const string s_publishedBy = "PublishedBy";
		/// <summary> string = PublishedOn </summary>
		private const string s_publishedOn = "PublishedOn";
		/// <summary> string = SubscribedBy </summary>
		private const string s_subscribedBy= "SubscribedBy";
		/// <summary> string = SubscribedOn </summary>
		private const string s_subscribedOn = "SubscribedOn";
		/// <summary> string = SynchronizedBy </summary>
		private const string s_synchronizedBy = "SynchronizedBy";
		/// <summary> string = SynchronizedOn </summary>
		private const string s_synchronizedOn = "SynchronizedOn";

		/// <summary> string = PublishSummaryTasks </summary>
		private const string s_publishSummaryTasks = "PublishSummaryTasks";
		/// <summary> string = PublishAssignedTasksOnly </summary>
		private const string s_publishAssignedTasksOnly = "PublishAssignedTasksOnly";
		/// <summary> string = AddNewTasks </summary>
		private const string s_addNewTasks = "AddNewTasks";
		/// <summary> string = EnforceMemberAssignments </summary>
		private const string s_enforceMemberAssignments = "EnforceMemberAssignments";
		/// <summary> string = FieldSwitches </summary>
		private const string s_fieldSwitches = "FieldSwitches";
		#endregion

		/// <summary> string = System </summary>
		public static string System{ get { return s_system; } }
		/// <summary> string = connectionType </summary>
		public static string ConnectionType{ get { return s_connectionType; } }
		/// <summary> string = ModelType </summary>
		public static string ModelType{ get { return s_modelType; } }
		/// <summary> string = WorkspaceID </summary>
		public static string WorkspaceID{ get { return s_workspaceID; } }
		/// <summary> string = ID </summary>
		public static string ID{ get { return s_id; } }
		/// <summary> string = URI </summary>
		public static string URI{ get { return s_uri; } }
		/// <summary> string = ServerID </summary>
		public static string ServerID{ get { return s_serverIntegrationID; } }
		/// <summary> string = DesktopIntegrationID </summary>
		public static string DesktopIntegrationID{ get { return s_desktopIntegrationID; } }
		/// <summary> string = CreatedOn </summary>
		public static string CreatedOn{ get { return s_createdOn; } }
		/// <summary> string = CreatedBy </summary>
		public static string CreatedBy{ get { return s_createdBy; } }
		/// <summary> string = ModifiedOn </summary>
		public static string ModifiedOn{ get { return s_modifiedOn; } }
		/// <summary> string = ModifiedBy </summary>
		public static string ModifiedBy{ get { return s_modifiedBy; } }
		/// <summary> string = CreatedWorkspace </summary>
		public static string CreatedWorkspace{ get { return s_createdWorkspace; } }
		/// <summary> string = DisplayName </summary>
		public static string DisplayName{ get { return s_displayName; } }
		/// <summary> string = Description </summary>
		public static string Description{ get { return s_description; } }

		
		/// <summary> string = PrivateLastModified </summary>
		public static string PrivateLastModified{ get { return s_privateLastModified; } }
		/// <summary> string = PublicLastModified </summary>
		public static string PublicLastModified{ get { return s_publicLastModified; } }

		/// <summary> string = PublishedBy </summary>
		public static string PublishedBy{ get { return s_publishedBy; } }
		/// <summary> string = PublishedOn </summary>
		public static string PublishedOn{ get { return s_publishedOn; } }
		/// <summary> string = SubscribedBy </summary>
		public static string SubscribedBy{ get { return s_subscribedBy; } }
		/// <summary> string = SubscribedOn </summary>
		public static string SubscribedOn{ get { return s_subscribedOn; } }
		/// <summary> string = SynchronizedBy </summary>
		public static string SynchronizedBy{ get { return s_synchronizedBy; } }
		/// <summary> string = SynchronizedOn </summary>
		public static string SynchronizedOn { get { return s_synchronizedOn; } }

		/// <summary> string = PublishSummaryTasks </summary>
		public static string PublishSummaryTasks{ get { return s_publishSummaryTasks; } }
		/// <summary> string = PublishAssignedTasksOnly </summary>
		public static string PublishAssignedTasksOnly{ get { return s_publishAssignedTasksOnly; } }
		/// <summary> string = AddNewTasks </summary>
		public static string AddNewTasks{ get { return s_addNewTasks; } }
		/// <summary> string = EnforceMemberAssignments </summary>
		public static string EnforceMemberAssignments{ get { return s_enforceMemberAssignments; } }
		/// <summary> string = FieldSwitches </summary>
		public static string FieldSwitches{ get { return s_fieldSwitches; } }

		#endregion XML Attributes

		/// <summary>
		/// All members are static, so no instance is needed; the protected constructor blocks
		/// outside construction but still allows derived classes, which reach the same names.
		/// </summary>
		protected Strings() {}
	}
}
