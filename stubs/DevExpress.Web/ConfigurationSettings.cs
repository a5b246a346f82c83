// Stand-in for the vendor web library's ConfigurationSettings: the resources the devExpress/resources section of
// web.config (or of the program's .config file) lists, read through ResourcesSectionHandler.
using System.Collections.Generic;
using System.Web.Configuration;

namespace DevExpress.Web {
	public static class ConfigurationSettings {
		/// <summary>
		/// The listed resource types, or null when the configuration has no devExpress/resources section.
		/// </summary>
		public static IEnumerable<ResourcesType> Resources {
			get { return WebConfigurationManager.GetSection("devExpress/resources") as ResourcesType[]; }
		}
	}
}
