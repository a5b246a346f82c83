// Stand-in for the vendor web library's ASPxWebControl, the base of its web controls: the check whether the
// controls attach the third-party client libraries (Globalize, CLDR, the code editor) themselves, and the
// registration of a control's own client scripts before it renders.
using System;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Internal;

namespace DevExpress.Web {
	public partial class ASPxWebControl : WebControl {
		/// <summary>
		/// True when no resources are configured or ThirdParty is listed.
		/// </summary>
		public static bool RequireClientLibrariesRegistering() {
			var resources = ConfigurationSettings.Resources;
			return resources == null || resources.Contains(ResourcesType.ThirdParty);
		}
		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);
			RegisterIncludeScripts();
		}
		/// <summary>
		/// Registers the control's script files on its page; derived controls add theirs after the base ones.
		/// </summary>
		protected virtual void RegisterIncludeScripts() {
		}
		protected void RegisterIncludeScript(Type type, string resourceName) {
			if(Page != null)
				ResourceManager.RegisterScriptResource(Page, type, resourceName);
		}
		/// <summary>
		/// The name of the client-side class the control's client object is created from.
		/// </summary>
		protected virtual string GetClientObjectClassName() {
			return "ASPxClientControl";
		}
	}
}
