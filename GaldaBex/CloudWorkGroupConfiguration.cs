/*
 * Holds process-wide cloud workgroup display texts and settings in static fields, each seeded from
 * a constant default and read or replaced through a matching static property. Seventeen message
 * texts can be restored from and written to attributes of a Requester element. loadRequester finds
 * that element with findChildElement and overwrites only the fields whose attributes are present.
 * saveRequester appends a fresh Requester element carrying all seventeen current values. The
 * instruction text, the four connection-wizard texts and the S3 address are not part of that
 * element; they change only through assignment in code, and the S3 address is also taken from the
 * environment when the type initializes.
 */
using System.Xml;
using System.Windows.Forms;

namespace GaldaBex
{
	public class CloudWorkGroupConfiguration
	{
		private const string cNamespaceURI = "http://configuration.example/UIConfiguration";
		private const string cCloudWorkGroupConfiguration = "CloudWorkGroupConfiguration";
		private const string cRequester = "Requester";
		private const string cInstructionsName = "Instructions";
		/// <summary>
		/// Because this is a public field as well as the storage behind Instructions, code can
		/// replace the text either directly or through the property. Both paths reach the same
		/// string, and neither load nor save in this class touches it.
		/// </summary>
		public static string sInstructions = "<h1>Cloud Workgroup</h1><br /><p>IntelliGantt has created a unique ID for your project and is ready to publish it to our Cloud cloud. Clicking 'Next' will make it available for everyone. Afterwards you can invite additional members and send them invitations.</p>";
		private const string cInstructionsDefault = "<h1>Cloud Workgroup</h1><br /><p>IntelliGantt has created a unique ID for your project and is ready to publish it to our Cloud cloud. Clicking 'Next' will make it available for everyone. Afterwards you can invite additional members and send them invitations.</p>";

		/// <summary>
		/// Each Name constant is the XML attribute name under the Requester element, and the
		/// matching Default seeds the static field. Every name is a legal XML name with no spaces,
		/// so CreateAttribute accepts it in saveRequester. Renaming any Name constant makes values
		/// stored under the old name be silently ignored on load.
		/// </summary>
		public const string cCloudPostName = "CloudPost";
		/// <summary>
		/// These are public constants, so any assembly that references one compiles the literal
		/// into itself. Changing a Default here only affects such callers after they are rebuilt,
		/// while the static field below picks up the change immediately.
		/// </summary>
		public const string cCloudPostDefault = "Cloud Post Information";
		/// <summary>
		/// Static field initializers run once, in textual order, before the class is first used.
		/// From then on the value is shared by every caller in the process until a setter or
		/// loadRequester replaces it.
		/// </summary>
		private static string sCloudPost = cCloudPostDefault;

		public const string cCloudGetName = "CloudGet";
		public const string cCloudGetDefault = "Cloud Get Information";
		private static string sCloudGet = cCloudGetDefault;

		public const string cCloudLockName = "CloudLock";
		public const string cCloudLockDefault = "Cloud Lock Information";
		private static string sCloudLock = cCloudLockDefault;

		public const string cCloudUnlockName = "CloudUnlock";
		public const string cCloudUnlockDefault = "Cloud Unlock Information";
		private static string sCloudUnlock = cCloudUnlockDefault;

		public const string cCloudErrorIsLockedName = "CloudErrorIsLocked";
		public const string cCloudErrorIsLockedDefault = "Cloud Error Is Locked Information";
		private static string sCloudErrorIsLocked = cCloudErrorIsLockedDefault;

		public const string cCloudErrorGetFailedRetryingName = "CloudErrorGetFailedRetrying";
		public const string cCloudErrorGetFailedRetryingDefault = "Cloud Error Get Failed Retrying Information";
		private static string sCloudErrorGetFailedRetrying = cCloudErrorGetFailedRetryingDefault;

		public const string cCloudErrorUnlockFailedName = "CloudErrorUnlockFailed";
		public const string cCloudErrorUnlockFailedDefault = " Cloud Error Unlock Failed Information";
		private static string sCloudErrorUnlockFailed = cCloudErrorUnlockFailedDefault;

		public const string cCloudErrorPostFailedRetryingName = "CloudErrorPostFailedRetrying";
		public const string CloudErrorPostFailedRetryingDefault = "Cloud Error Post Failed Retrying Information";
		private static string sCloudErrorPostFailedRetrying = CloudErrorPostFailedRetryingDefault;

		public const string cCloudErrorGetFailedName = "CloudErrorGetFailed";
		public const string CloudErrorGetFailedDefault = "Cloud Error Get Failed Information";
		private static string sCloudErrorGetFailed = CloudErrorGetFailedDefault;

		public const string cCloudErrorLockFailedName = "CloudErrorLockFailed";
		public const string CloudErrorLockFailedDefault = "Cloud Error Lock Failed Information";
		private static string sCloudErrorLockFailed = CloudErrorLockFailedDefault;

		public const string cCloudErrorLockFailedRetryingName = "CloudErrorLockFailedRetrying";
		public const string cCloudErrorLockFailedRetryingDefault = "Cloud Error Lock Failed Retrying Information";
		private static string sCloudErrorLockFailedRetrying = cCloudErrorLockFailedRetryingDefault;

		public const string cCloudErrorUnlockFailedRetryingName = "CloudErrorUnlockFailedRetrying";
		public const string cCloudErrorUnlockFailedRetryingDefault = "Cloud Error Unlock Failed Retrying Information";
		private static string sCloudErrorUnlockFailedRetrying = cCloudErrorUnlockFailedRetryingDefault;

		public const string cCloudMemberListUpdatedName = "CloudMemberListUpdated";
		public const string cCloudMemberListUpdatedDefault = "Cloud MemberList Updated Information";
		private static string sCloudMemberListUpdated = cCloudMemberListUpdatedDefault;

		public const string cCloudProjectUpdatedName = "CloudProjectUpdated";
		public const string cCloudProjectUpdatedDefault = "Cloud Project Updated Information";
		private static string sCloudProjectUpdated = cCloudProjectUpdatedDefault;

		public const string cCloudLinkListUpdatedName = "CloudLinkListUpdated";
		public const string cCloudLinkListUpdatedDefault = "Cloud LinkList Updated Information";
		private static string sCloudLinkListUpdated = cCloudLinkListUpdatedDefault;

		public const string cCloudErrorAccountSuspendedName = "CloudErrorAccountSuspended";
		public const string cCloudErrorAccountSuspendedDefault = "Cloud Error Account Suspended Information";
		private static string sCloudErrorAccountSuspended = cCloudErrorAccountSuspendedDefault;

		public const string cCloudItemsReceivedName = "CloudItemsReceived";
		public const string cCloudItemsReceivedDefault = "Cloud Items Received Information";
		private static string sCloudItemsReceived = cCloudItemsReceivedDefault;

		/// <summary>
		/// This field and the three wizard fields below are neither read by loadRequester nor
		/// written by saveRequester. Only their property setters change them, so a value set here
		/// is lost when the process ends unless other code stores it.
		/// </summary>
		public const string cConnectionWizardRadioButtonName = "ConnectionWizardRadioButton";
		public const string cConnectionWizardRadioButtonDefault = "Share project to a Cloud Workgroup";
		private static string sConnectionWizardRadioButton = cConnectionWizardRadioButtonDefault;

		public const string cConnectionWizardDescriptionName = "ConnectionWizardDescription";
		public const string cConnectionWizardDescriptionDefault = "A Cloud Workgroup works with other IntelliGantt users anywhere on the Cloud. Whenever you are connected you can synchronize changes with the group.";
		private static string sConnectionWizardDescription = cConnectionWizardDescriptionDefault;

		public const string cConnectionWizardHelpURLName = "ConnectionWizardHelpURL";
		/// <summary>
		/// The URL is kept as a plain string. Neither the constant nor the ConnectionWizardHelpURL
		/// setter checks that it parses as a URI, so a malformed value is only noticed by whatever
		/// code later uses it.
		/// </summary>
		public const string cConnectionWizardHelpURLDefault = "http://configuration.example/support/what-is-an-Cloud-workgroup.html";
		private static string sConnectionWizardHelpURL = cConnectionWizardHelpURLDefault;

		public const string cConnectionWizardHelpURLDisplayNameName = "ConnectionWizardHelpURLDisplayName";
		public const string cConnectionWizardHelpURLDisplayNameDefault = "What is a Cloud Workgroup?";
		private static string sConnectionWizardHelpURLDisplayName = cConnectionWizardHelpURLDisplayNameDefault;

		/// <summary>
		/// Address of the S3 store the Cloud and Google Docs connections share workspaces through;
		/// its SOAP service answers at "/soap" under it. The environment variable of the same name,
		/// when set, replaces the default, so a run can point the program at another store.
		/// </summary>
		public const string cS3URLName = "S3URL";
		public const string cS3URLDefault = "https://s3.amazonaws.com";
		/// <summary>
		/// The environment is read once, when the type initializes, so later changes to the
		/// variable are not seen. Only an unset variable, which yields null, falls back to the
		/// default. A variable that is set but empty is taken as given. Assigning S3URL afterwards
		/// overrides both sources.
		/// </summary>
		private static string sS3URL = System.Environment.GetEnvironmentVariable(cS3URLName) ?? cS3URLDefault;
		
		/// <summary>
		/// Every property here is a plain pass-through to its static field. Setters store the value
		/// exactly as given, with no check for null or empty, and the change is visible at once to
		/// every reader in the process.
		/// </summary>
		public static string Instructions 
		{
			get { return sInstructions; }
			set { sInstructions = value; }
		}

		public static string ConnectionWizardRadioButton 
		{
			get { return sConnectionWizardRadioButton; }
			set { sConnectionWizardRadioButton = value; }
		}

		public static string ConnectionWizardDescription 
		{
			get { return sConnectionWizardDescription; }
			set { sConnectionWizardDescription = value; }
		}

		public static string ConnectionWizardHelpURL 
		{
			get { return sConnectionWizardHelpURL; }
			set { sConnectionWizardHelpURL = value; }
		}

		public static string ConnectionWizardHelpURLDisplayName
		{
			get { return sConnectionWizardHelpURLDisplayName; }
			set { sConnectionWizardHelpURLDisplayName = value; }
		}

		/// <summary>
		/// Whatever is assigned here replaces the value taken from the environment or the default
		/// for the rest of the process. Nothing in this class writes it to XML.
		/// </summary>
		public static string S3URL
		{
			get { return sS3URL; }
			set { sS3URL = value; }
		}

		/// <summary>
		/// The seventeen message properties from here to CloudItemsReceived are the ones backed by
		/// Requester attributes. A value assigned through a setter is persisted only if
		/// saveRequester runs afterwards, and a later loadRequester can overwrite it with a stored
		/// value.
		/// </summary>
		public static string CloudPost
		{
			get { return sCloudPost; }
			set { sCloudPost = value; }
		}

		public static string CloudGet
		{
			get { return sCloudGet; }
			set { sCloudGet = value; }
		}

		public static string CloudLock
		{
			get { return sCloudLock; }
			set { sCloudLock = value; }
		}

		public static string CloudUnlock
		{
			get { return sCloudUnlock; }
			set { sCloudUnlock = value; }
		}

		public static string CloudErrorIsLocked
		{
			get { return sCloudErrorIsLocked; }
			set { sCloudErrorIsLocked = value; }
		}

		public static string CloudErrorGetFailedRetrying
		{
			get { return sCloudErrorGetFailedRetrying; }
			set { sCloudErrorGetFailedRetrying = value; }
		}

		public static string CloudErrorPostFailedRetrying
		{
			get { return sCloudErrorPostFailedRetrying; }
			set { sCloudErrorPostFailedRetrying = value; }
		}

		public static string CloudErrorGetFailed
		{
			get { return sCloudErrorGetFailed; }
			set { sCloudErrorGetFailed = value; }
		}

		public static string CloudErrorLockFailed
		{
			get { return sCloudErrorLockFailed; }
			set { sCloudErrorLockFailed = value; }
		}

		public static string CloudErrorUnlockFailed
		{
			get { return sCloudErrorUnlockFailed; }
			set { sCloudErrorUnlockFailed = value; }
		}

		public static string CloudErrorLockFailedRetrying
		{
			get { return sCloudErrorLockFailedRetrying; }
			set { sCloudErrorLockFailedRetrying = value; }
		}

		public static string CloudErrorUnlockFailedRetrying
		{
			get { return sCloudErrorUnlockFailedRetrying; }
			set { sCloudErrorUnlockFailedRetrying = value; }
		}

		public static string CloudMemberListUpdated
		{
			get { return sCloudMemberListUpdated; }
			set { sCloudMemberListUpdated = value; }
		}

		public static string CloudProjectUpdated
		{
			get { return sCloudProjectUpdated; }
			set { sCloudProjectUpdated = value; }
		}

		public static string CloudLinkListUpdated
		{
			get { return sCloudLinkListUpdated; }
			set { sCloudLinkListUpdated = value; }
		}

		public static string CloudErrorAccountSuspended
		{
			get { return sCloudErrorAccountSuspended; }
			set { sCloudErrorAccountSuspended = value; }
		}

		public static string CloudItemsReceived
		{
			get { return sCloudItemsReceived; }
			set { sCloudItemsReceived = value; }
		}

		/// <summary>
		/// Returns the first direct child element whose Name matches exactly, or null when none
		/// matches. The match is case-sensitive and includes any prefix. Comment, text and
		/// whitespace child nodes are skipped.
		/// </summary>
		private static XmlElement findChildElement(XmlElement xmlElement, string childElementName)
		{
			foreach (XmlNode childNode in xmlElement)
			{
				if (childNode is XmlElement && childNode.Name == childElementName)
					return (XmlElement)childNode;
			}
			return null;
		}

		public static void LoadXML()
		{
		}

		/// <summary>
		/// Looks only one level below xmlElement for the first child named Requester, then copies
		/// each of the seventeen attributes it finds into the matching field. For example, given a
		/// Requester element whose only attribute is CloudGet="Fetching", sCloudGet becomes
		/// "Fetching" and the other sixteen fields keep their current values. Attribute lookup is
		/// by exact, case-sensitive name without a namespace, which matches how saveRequester
		/// creates them.
		/// </summary>
		private static void loadRequester(XmlElement xmlElement)
		{
			// Requester
			XmlElement requesterElement = findChildElement(xmlElement, cRequester);
			// With no Requester child, the method returns without touching any field, so defaults
			// or earlier assignments remain in force. If several Requester children exist, only
			// the first is read.
			if (requesterElement == null)
				return;
			XmlAttributeCollection requesterAttributes = requesterElement.Attributes;
			// The name indexer returns null for an absent attribute, and each test below checks
			// presence rather than content. An attribute that is present but empty therefore sets
			// its field to an empty string instead of keeping the default.
			XmlAttribute requesterAttribute = requesterAttributes[cCloudPostName];
			if (requesterAttribute != null)
				sCloudPost = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudGetName];
			if (requesterAttribute != null)
				sCloudGet = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudLockName];
			if (requesterAttribute != null)
				sCloudLock = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudUnlockName];
			if (requesterAttribute != null)
				sCloudUnlock = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudErrorIsLockedName];
			if (requesterAttribute != null)
				sCloudErrorIsLocked = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudErrorGetFailedRetryingName];
			if (requesterAttribute != null)
				sCloudErrorGetFailedRetrying = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudErrorUnlockFailedName];
			if (requesterAttribute != null)
				sCloudErrorUnlockFailed = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudErrorPostFailedRetryingName];
			if (requesterAttribute != null)
				sCloudErrorPostFailedRetrying = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudErrorGetFailedName];
			if (requesterAttribute != null)
				sCloudErrorGetFailed = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudErrorLockFailedName];
			if (requesterAttribute != null)
				sCloudErrorLockFailed = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudErrorLockFailedRetryingName];
			if (requesterAttribute != null)
				sCloudErrorLockFailedRetrying = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudErrorUnlockFailedRetryingName];
			if (requesterAttribute != null)
				sCloudErrorUnlockFailedRetrying = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudMemberListUpdatedName];
			if (requesterAttribute != null)
				sCloudMemberListUpdated = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudProjectUpdatedName];
			if (requesterAttribute != null)
				sCloudProjectUpdated = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudLinkListUpdatedName];
			if (requesterAttribute != null)
				sCloudLinkListUpdated = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudErrorAccountSuspendedName];
			if (requesterAttribute != null)
				sCloudErrorAccountSuspended = requesterAttribute.Value;
			requesterAttribute = requesterAttributes[cCloudItemsReceivedName];
			if (requesterAttribute != null)
				sCloudItemsReceived = requesterAttribute.Value;
		}

		/// <summary>
		/// Writes the current value of all seventeen message fields as attributes of a new
		/// Requester element under xmlElement. Attribute values are escaped when the document is
		/// serialized, so any text round-trips unchanged through loadRequester. The instruction,
		/// wizard and S3 values are not included.
		/// </summary>
		private static void saveRequester(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			// A new element is created on every call, and none already present is replaced. Saving
			// twice into the same parent leaves two Requester children, and loadRequester then
			// reads only the first.
			XmlElement requesterElement = xmlDocument.CreateElement(cRequester);
			// AppendChild throws ArgumentException if xmlElement belongs to a different
			// XmlDocument than the one that created requesterElement. The caller must therefore
			// pass the document that owns xmlElement.
			xmlElement.AppendChild(requesterElement);
			// Attributes are created without a namespace and appended in the same order
			// loadRequester reads them. The order does not matter on load, because lookup is by
			// name.
			XmlAttribute requesterAttribute = xmlDocument.CreateAttribute(cCloudPostName);
			requesterAttribute.Value = sCloudPost;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudGetName);
			requesterAttribute.Value = sCloudGet;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudLockName);
			requesterAttribute.Value = sCloudLock;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudUnlockName);
			requesterAttribute.Value = sCloudUnlock;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudErrorIsLockedName);
			requesterAttribute.Value = sCloudErrorIsLocked;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudErrorGetFailedRetryingName);
			requesterAttribute.Value = sCloudErrorGetFailedRetrying;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudErrorUnlockFailedName);
			requesterAttribute.Value = sCloudErrorUnlockFailed;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudErrorPostFailedRetryingName);
			requesterAttribute.Value = sCloudErrorPostFailedRetrying;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudErrorGetFailedName);
			requesterAttribute.Value = sCloudErrorGetFailed;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudErrorLockFailedName);
			requesterAttribute.Value = sCloudErrorLockFailed;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudErrorLockFailedRetryingName);
			requesterAttribute.Value = sCloudErrorLockFailedRetrying;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudErrorUnlockFailedRetryingName);
			requesterAttribute.Value = sCloudErrorUnlockFailedRetrying;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudMemberListUpdatedName);
			requesterAttribute.Value = sCloudMemberListUpdated;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudProjectUpdatedName);
			// This line reads through the CloudProjectUpdated getter rather than the field. The
			// getter returns sCloudProjectUpdated unchanged, so the saved value is the same.
			requesterAttribute.Value = CloudProjectUpdated;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudLinkListUpdatedName);
			requesterAttribute.Value = sCloudLinkListUpdated;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudErrorAccountSuspendedName);
			requesterAttribute.Value = sCloudErrorAccountSuspended;
			requesterElement.Attributes.Append(requesterAttribute);
			requesterAttribute = xmlDocument.CreateAttribute(cCloudItemsReceivedName);
			requesterAttribute.Value = sCloudItemsReceived;
			requesterElement.Attributes.Append(requesterAttribute);
		}

		public static void SaveXML()
		{
		}
	}
}
