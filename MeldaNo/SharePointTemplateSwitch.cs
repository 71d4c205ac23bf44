namespace MeldaNo
{
	using System;
	using System.Collections.Generic;

	//==========================================================
	/// <summary>
	/// A SharePoint list template (its ServerTemplate ID) whose lists are taken as task lists. A
	/// set of them is kept as one string of IDs, each ended by ';'.
	/// </summary>
	public sealed class SharePointTemplateSwitch
	{
		/// <summary>
		/// The Tasks (107) and Project Tasks (150) templates. The first is the one new lists use.
		/// </summary>
		private const String cDefaultSharePointTemplateSwitches = "107;150;";

		private String mTemplateID = "";

		//------------------------------------------------------
		private SharePointTemplateSwitch(String templateID)
		{
			mTemplateID = templateID;
		}

		//------------------------------------------------------
		public static String DefaultSharePointTemplateSwitches
		{
			get { return cDefaultSharePointTemplateSwitches; }
		}

		//------------------------------------------------------
		public String TemplateID
		{
			get { return mTemplateID; }
		}

		//------------------------------------------------------
		public static List<SharePointTemplateSwitch> ToList(String templateSwitches)
		{
			List<SharePointTemplateSwitch> list = new List<SharePointTemplateSwitch>();
			foreach (String templateID in templateSwitches.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				list.Add(new SharePointTemplateSwitch(templateID));
			}
			return list;
		}
	}
}
