namespace IxlaRen
{
	/// <summary>
	/// The server a model is shared through. Stored by number in records and by name in
	/// invitations, so neither may change.
	/// </summary>
	public enum ServerTypes
	{
		None = 0,
		Basecamp = 1,
		Cloud = 2,
		Content = 3,
		Desktop = 4,
		FILE = 5,
		FTP = 6,
		GoogleDocs = 7,
		IGTP = 8,
		IntelliGantt = 9,
		Local = 10,
		LocalNetwork = 11,
		Outlook = 12,
		SharePoint = 13,
		SharePoint2007 = 14,
		sharepointServer = 15,
		stABTtimesheet = 16,
		stWDTimesheet = 17,
		stWorkspace = 18,
		TDAX = 19,
		TeamService = 20,
		WindowsSharePointServices3 = 21
	}
}
