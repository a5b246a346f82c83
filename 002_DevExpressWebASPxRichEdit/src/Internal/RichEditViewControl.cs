/*
 * The editor's view area: a div root whose ID is set to View when the hierarchy is created and
 * which gets the dxreView class when it is prepared. No children are added here.
 */
using DevExpress.Web;
using DevExpress.Web.Internal;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	[ToolboxItem(false)]
	public class RichEditViewControl : ASPxWebControlBase {
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			ID = "View";
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			RenderUtils.AppendDefaultDXClassName(this, "dxreView");
		}
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Div; } }
		protected override bool HasRootTag() {
			return true;
		}
	}
}
