using System.Collections.Generic;

namespace FenvoVan.Forms.UI
{
	/// <summary>
	/// Edits the UIConfiguration texts of the given keys: the captions of the dialogs
	/// (import/export, reporters, column rename, settings).
	/// </summary>
	public class Configuration : FenvoVan.Forms.ConfigurationDialog
	{
		public Configuration(List<string> keys)
			: base(keys, GaldaBex.UIConfiguration.GetValue, GaldaBex.UIConfiguration.SetValue)
		{
		}
	}
}
