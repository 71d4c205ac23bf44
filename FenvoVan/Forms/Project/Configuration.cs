using System.Collections.Generic;

namespace FenvoVan.Forms.Project
{
	/// <summary>
	/// Edits the ProjectConfiguration texts of the given keys: the captions of the project views
	/// (task grid, Gantt, dashboard, members, time sheets, dependencies).
	/// </summary>
	public class Configuration : FenvoVan.Forms.ConfigurationDialog
	{
		public Configuration(List<string> keys)
			: base(keys, GaldaBex.ProjectConfiguration.GetValue, GaldaBex.ProjectConfiguration.SetValue)
		{
		}
	}
}
