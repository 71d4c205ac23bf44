using System;
using tdiproject;

/// <summary>
/// The module functions over the common fields of every project item (tdiproject.Base): IDs,
/// server and desktop identities, who created, changed and removed it, its name and notes.
/// Texts are handed out as null-terminated buffers kept by the item.
/// </summary>
internal static unsafe partial class Module1
{
	private static BaseState B(tdiproject.Base* p)
	{
		return Module1.Of<BaseState>(p);
	}

	public static char* asw(char* p) { return p; }
	public static char* abi(tdiproject.Base* p) { return B(p).Out("ID", B(p).ID); }
	public static char* abj(tdiproject.Base* p) { return B(p).Out("CreatedBy", B(p).CreatedBy); }
	public static char* abm(tdiproject.Base* p) { return B(p).Out("ModifiedBy", B(p).ModifiedBy); }
	public static char* abp(tdiproject.Base* p) { return B(p).Out("RemovedBy", B(p).RemovedBy); }
	public static bool abt(tdiproject.Base* p) { return B(p).DesktopID.Length > 0; }
	public static char* abv(tdiproject.Base* p) { return B(p).Out("DesktopID", B(p).DesktopID); }
	public static char* abx(tdiproject.Base* p) { return B(p).Out("DesktopURL", B(p).DesktopURL); }
	public static bool aby(tdiproject.Base* p) { return B(p).ServerID.Length > 0; }
	public static char* aca(tdiproject.Base* p) { return B(p).Out("ServerID", B(p).ServerID); }
	public static char* acc(tdiproject.Base* p) { return B(p).Out("ServerURL", B(p).ServerURL); }
	public static char* acd(tdiproject.Base* p) { return B(p).Out("DisplayName", B(p).DisplayName); }
	public static char* acf(tdiproject.Base* p) { return B(p).Out("Notes", B(p).Notes); }
	public static bool acj(tdiproject.Base* p) { return B(p).Associations.Count > 0; }

	/// <summary>
	/// The setters of the texts: the item is stamped changed by the project's user.
	/// </summary>
	internal static void tdiproject_Base_SetDisplayName(tdiproject.Base* p, string value) { B(p).DisplayName = value ?? ""; B(p).Touch(); }
	internal static void tdiproject_Base_SetNotes(tdiproject.Base* p, string value) { B(p).Notes = value ?? ""; B(p).Touch(); }
	internal static void tdiproject_Base_SetServerURL(tdiproject.Base* p, string value) { B(p).ServerURL = value ?? ""; B(p).Touch(); }
	internal static void tdiproject_Base_SetDesktopURL(tdiproject.Base* p, string value) { B(p).DesktopURL = value ?? ""; B(p).Touch(); }
	internal static void tdiproject_Base_SetServerID(tdiproject.Base* p, string value) { B(p).ServerID = value ?? ""; B(p).Touch(); }

	/// <summary>
	/// The desktop identity is stamped with the item's own stamp: giving or refreshing it is no
	/// change of the item, and leaves no desktop stamp later than the item's.
	/// </summary>
	internal static void tdiproject_Base_SetDesktopID(tdiproject.Base* p, string value) { B(p).DesktopID = value ?? ""; B(p).Touch(); B(p).DesktopModifiedOn = B(p).ModifiedOn; }

	/// <summary>
	/// Marks a field (by column name) changed for the user: the item is unread until read again;
	/// the fields marked before it was last read are dropped.
	/// </summary>
	internal static void tdiproject_Base_MarkUnread(tdiproject.Base* p, string field)
	{
		BaseState item = B(p);
		if (item.IsRead)
		{
			item.UnreadFields.Clear();
		}
		item.IsRead = false;
		if (!item.UnreadFields.Contains(field))
		{
			item.UnreadFields.Add(field);
		}
	}

	internal static bool tdiproject_Base_IsUnreadField(tdiproject.Base* p, string field) { return !B(p).IsRead && B(p).UnreadFields.Contains(field); }

	/// <summary>
	/// Marks the item removed at the given time by the project's user.
	/// </summary>
	public static void abq(tdiproject.Base* p, tdicore.ISODateTime* pRemovedOn)
	{
		BaseState item = B(p);
		item.RemovedOn = Module1.Of<tdicore.ISODateTimeState>(pRemovedOn).ToDateTime();
		item.RemovedBy = item.Project.UserID;
		item.Project.Remove(item);
	}

	/// <summary>
	/// Stamps the item modified at the given time by the project's user.
	/// </summary>
	public static void aze(tdiproject.Base* p, tdicore.ISODateTime* pModifiedOn)
	{
		BaseState item = B(p);
		item.ModifiedOn = Module1.Of<tdicore.ISODateTimeState>(pModifiedOn).ToDateTime();
		item.ModifiedBy = item.Project.UserID;
	}
}
