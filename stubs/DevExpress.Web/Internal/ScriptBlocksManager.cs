// Stand-in for the vendor web library's script block manager: writes a script inline on a page, once per key.
using System.Web.UI;

namespace DevExpress.Web.Internal {
	public static class ScriptBlocksManager {
		public static void RegisterScriptBlock(Page page, string key, string script) {
			page.ClientScript.RegisterClientScriptBlock(typeof(ScriptBlocksManager), key, script, true);
		}
	}
}
