// Stand-in for the vendor web library's RenderUtils and UrlUtils: the plain controls the dialogs build (a label,
// a div), the default CSS class a control adds to its own, and the path helpers (an application-relative path
// resolved to the server's folder; a path with forward slashes and no trailing one); the requesting browser's
// platform (Mac, touch) from its user agent.
using System.Web;
using System.Web.Hosting;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.Internal {
	public static class RenderUtils {
		/// <summary>The requesting browser, from the current request's user agent (none outside a request).</summary>
		public static BrowserInfo Browser { get { return new BrowserInfo(HttpContext.Current != null ? HttpContext.Current.Request.UserAgent : null); } }
		public static Label CreateLabel() {
			return new Label();
		}
		public static WebControl CreateDiv() {
			return new WebControl(HtmlTextWriterTag.Div);
		}
		/// <summary>
		/// Puts the class name before the control's own classes, once.
		/// </summary>
		public static void AppendDefaultDXClassName(WebControl control, string className) {
			string current = control.CssClass ?? string.Empty;
			if((" " + current + " ").Contains(" " + className + " "))
				return;
			control.CssClass = (className + " " + current).Trim();
		}
	}
	public class BrowserInfo {
		public BrowserInfo(string userAgent) {
			Platform = new BrowserPlatform(userAgent ?? string.Empty);
		}
		public BrowserPlatform Platform { get; private set; }
	}
	public class BrowserPlatform {
		public BrowserPlatform(string userAgent) {
			IsMacOS = userAgent.Contains("Macintosh") || userAgent.Contains("Mac OS X");
			IsTouchUI = userAgent.Contains("Mobile") || userAgent.Contains("Android") || userAgent.Contains("iPad") || userAgent.Contains("iPhone");
		}
		public bool IsMacOS { get; private set; }
		public bool IsTouchUI { get; private set; }
	}
	public static class UrlUtils {
		/// <summary>The URL made absolute against the current request's; as it is outside a request.</summary>
		public static string GetAbsoluteUrl(string url) {
			System.Web.HttpContext context = System.Web.HttpContext.Current;
			if(context == null || System.Uri.IsWellFormedUriString(url, System.UriKind.Absolute))
				return url;
			return new System.Uri(context.Request.Url, url).ToString();
		}
		public static string NormalizeRelativePath(string path) {
			if(string.IsNullOrEmpty(path))
				return string.Empty;
			return path.Replace('\\', '/').TrimEnd('/');
		}
		/// <summary>
		/// "~/Docs" becomes the Docs folder under the application's root; a path that is not application-relative
		/// stays as it is.
		/// </summary>
		public static string ResolvePhysicalPath(string path) {
			if(string.IsNullOrEmpty(path) || !path.StartsWith("~"))
				return path ?? string.Empty;
			string root = HostingEnvironment.ApplicationPhysicalPath ?? System.AppDomain.CurrentDomain.BaseDirectory;
			string relative = path.TrimStart('~').TrimStart('/', '\\').Replace('/', System.IO.Path.DirectorySeparatorChar);
			return System.IO.Path.Combine(root, relative);
		}
	}
}
