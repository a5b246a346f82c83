// Stand-in for the vendor web library's resource manager: registers a script or CSS file embedded in an assembly
// on a page, served through WebResource.axd (the assembly declares it with [assembly: WebResource]). Each file is
// registered once per page, in the order of the calls, after a comment that names it; useStandardRegistration does
// not change where it goes. GetResourceUrl gives a file's URL.
using System;
using System.Web;
using System.Web.UI;

namespace DevExpress.Web.Internal {
	public static class ResourceManager {
		public static void RegisterScriptResource(Page page, Type type, string resourceName) {
			RegisterScriptResource(page, type, resourceName, false);
		}
		public static void RegisterScriptResource(Page page, Type type, string resourceName, bool useStandardRegistration) {
			Register(page, type, resourceName, "<script src=\"{0}\" type=\"text/javascript\"></script>");
		}
		public static void RegisterCssResource(Page page, Type type, string resourceName) {
			RegisterCssResource(page, type, resourceName, false);
		}
		public static void RegisterCssResource(Page page, Type type, string resourceName, bool useStandardRegistration) {
			Register(page, type, resourceName, "<link rel=\"stylesheet\" type=\"text/css\" href=\"{0}\" />");
		}
		/// <summary>The WebResource.axd URL of the embedded file, for the page or (null) for the application.</summary>
		public static string GetResourceUrl(Page page, Type type, string resourceName) {
			return (page ?? new Page()).ClientScript.GetWebResourceUrl(type, resourceName);
		}
		static void Register(Page page, Type type, string resourceName, string tagFormat) {
			string url = HttpUtility.HtmlAttributeEncode(page.ClientScript.GetWebResourceUrl(type, resourceName));
			string html = "<!-- " + resourceName + " -->\n" + string.Format(tagFormat, url) + "\n";
			page.ClientScript.RegisterClientScriptBlock(type, resourceName, html, false);
		}
	}
}
