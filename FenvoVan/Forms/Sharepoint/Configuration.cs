using System.Collections.Generic;

namespace FenvoVan.Forms.Sharepoint
{
	/// <summary>
	/// Edits the SharepointConfiguration texts of the given keys: the captions of the SharePoint
	/// lists, priorities, statuses and report wizard.
	/// </summary>
	public class Configuration : FenvoVan.Forms.ConfigurationDialog
	{
		public Configuration(List<string> keys)
			: base(keys, GaldaBex.SharepointConfiguration.GetValue, GaldaBex.SharepointConfiguration.SetValue)
		{
		}
	}
}
