/*
 * A loading panel for the rich edit that passes the right-to-left flag to its base and, as a
 * naming container, scopes the IDs of its children.
 */
using DevExpress.Web.Internal;
using System.ComponentModel;
using System.Web.UI;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	[ToolboxItem(false)]
	public class RichEditLoadingPanelControl : LoadingPanelControl, INamingContainer {
		public RichEditLoadingPanelControl(bool rtl) : base(rtl) { }
	}
}
