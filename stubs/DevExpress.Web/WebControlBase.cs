// Stand-in for the vendor web library's control bases that build their child controls themselves: the hierarchy
// is made once (CreateControlHierarchy, when the child controls are needed, after ClearControlFields), prepared
// just before rendering, and rendered with or without the control's own tag (HasRootTag); and the loading panel.
using System.Web.UI;

namespace DevExpress.Web {
	public class ASPxWebControlBase : ASPxWebControl {
		protected override void CreateChildControls() {
			ClearControlFields();
			Controls.Clear();
			CreateControlHierarchy();
		}
		/// <summary>Forgets the child controls of an earlier hierarchy.</summary>
		protected virtual void ClearControlFields() {
		}
		protected virtual void CreateControlHierarchy() {
		}
		protected virtual bool HasRootTag() {
			return false;
		}
		protected override void Render(HtmlTextWriter writer) {
			EnsureChildControls();
			if(HasRootTag()) {
				base.Render(writer);
				return;
			}
			PrepareControlHierarchy();
			RenderContents(writer);
		}
	}
	public class ASPxInternalWebControl : ASPxWebControlBase {
	}
}
namespace DevExpress.Web.Internal {
	/// <summary>The panel shown while a control waits for its server: a div with the loading text (right to left when asked).</summary>
	public class LoadingPanelControl : ASPxWebControlBase {
		public LoadingPanelControl(bool rtl) {
			Rtl = rtl;
		}
		public bool Rtl { get; private set; }
		public string Text { get; set; } = "Loading\u2026";
		protected override bool HasRootTag() {
			return true;
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			RenderUtils.AppendDefaultDXClassName(this, "dxlpLoadingPanel");
			if(Rtl)
				Attributes["dir"] = "rtl";
		}
		protected override void RenderContents(HtmlTextWriter writer) {
			writer.RenderBeginTag(HtmlTextWriterTag.Span);
			writer.WriteEncodedText(Text);
			writer.RenderEndTag();
		}
	}
}
