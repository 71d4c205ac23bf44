using System.Collections.Generic;

namespace FenvoVan.Forms.Domain
{
	/// <summary>
	/// Edits the DomainConfiguration texts of the given keys: the captions of the workspace tree
	/// and its dialogs.
	/// </summary>
	public class Configuration : FenvoVan.Forms.ConfigurationDialog
	{
		public Configuration(List<string> keys)
			: base(keys, GaldaBex.DomainConfiguration.GetValue, GaldaBex.DomainConfiguration.SetValue)
		{
		}
	}
}
