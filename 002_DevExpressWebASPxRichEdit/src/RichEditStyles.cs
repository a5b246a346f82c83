using System.Web.UI.WebControls;

namespace DevExpress.Web.ASPxRichEdit {
	/// <summary>
	/// The rich edit's own styles: the quick search panel's.
	/// </summary>
	public class RichEditStyles : StylesBase {
		readonly AppearanceStyle quickSearchPanel = new AppearanceStyle();
		public RichEditStyles(ASPxWebControl owner) : base(owner) {
		}
		public override string GetCssClassNamePrefix() {
			return "dxre";
		}
		public AppearanceStyle QuickSearchPanel { get { return quickSearchPanel; } }
		/// <summary>The quick search panel's style: the control's prefix and "QuickSearchPanel" as its CSS class, merged with what the page sets.</summary>
		public AppearanceStyle GetQuickSearchPanelStyle() {
			AppearanceStyle style = new AppearanceStyle();
			style.CssClass = GetCssClassNamePrefix() + "QuickSearchPanel";
			style.CopyFrom(quickSearchPanel);
			if(!string.IsNullOrEmpty(quickSearchPanel.CssClass))
				style.CssClass = GetCssClassNamePrefix() + "QuickSearchPanel " + quickSearchPanel.CssClass;
			return style;
		}
	}
}
