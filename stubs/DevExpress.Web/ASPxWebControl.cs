// Stand-in for the vendor web library's ASPxWebControl, the base of its web controls: only the check whether the
// controls attach the third-party client libraries (Globalize, CLDR, the code editor) themselves.
using System.Linq;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	public class ASPxWebControl : WebControl {
		/// <summary>
		/// True when no resources are configured or ThirdParty is listed.
		/// </summary>
		public static bool RequireClientLibrariesRegistering() {
			var resources = ConfigurationSettings.Resources;
			return resources == null || resources.Contains(ResourcesType.ThirdParty);
		}
	}
}
