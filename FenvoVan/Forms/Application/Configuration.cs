using System.Collections.Generic;

namespace FenvoVan.Forms.Application
{
	/// <summary>
	/// Edits the ApplicationConfiguration texts of the given keys: the captions of the application
	/// menus and dialogs.
	/// </summary>
	public class Configuration : FenvoVan.Forms.ConfigurationDialog
	{
		public Configuration(List<string> keys)
			: base(keys, GaldaBex.ApplicationConfiguration.GetValue, GaldaBex.ApplicationConfiguration.SetValue)
		{
		}
	}
}
