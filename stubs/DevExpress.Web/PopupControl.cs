// Stand-in for the vendor web library's popup control: a window with a header and the content controls; its
// position, animation, close and adaptivity settings go to the page as data- attributes (the client script that
// shows, moves and closes it is not rebuilt).
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	public enum AnimationType { None, Fade, Slide, Auto }
	public enum CloseAction { None, CloseButton, OuterMouseClick, MouseOut }
	public enum PopupHorizontalAlign { NotSet, LeftSides, Center, RightSides, OutsideLeft, OutsideRight, WindowCenter }
	public enum PopupVerticalAlign { NotSet, Above, Below, Middle, TopSides, BottomSides, WindowCenter }
	public enum PopupAction { None, LeftMouseClick, RightMouseClick, MouseOver }
	public enum PopupControlAdaptivityMode { Disabled, Always, OnWindowInnerWidth }
	public enum PopupAdaptiveHorizontalAlign { WindowLeft, WindowCenter, WindowRight }
	public enum PopupAdaptiveVerticalAlign { WindowTop, WindowCenter, WindowBottom }
	public class PopupControlAdaptivitySettings {
		public PopupControlAdaptivityMode Mode { get; set; }
		public Unit MinWidth { get; set; }
		public PopupAdaptiveHorizontalAlign HorizontalAlign { get; set; }
		public PopupAdaptiveVerticalAlign VerticalAlign { get; set; }
	}
	public class ASPxPopupControl : ASPxWebControl, INamingContainer {
		readonly PopupControlAdaptivitySettings settingsAdaptivity = new PopupControlAdaptivitySettings();
		public ASPxPopupControl(ASPxWebControl ownerControl) {
			OwnerControl = ownerControl;
		}
		public ASPxWebControl OwnerControl { get; private set; }
		public string HeaderText { get; set; } = string.Empty;
		/// <summary>
		/// In this stub AllowDragging, CloseOnEscape, PopupAnimationType and SettingsAdaptivity are
		/// only stored and never rendered, unlike the library, whose popup drags, closes on Escape,
		/// animates and adapts by them.
		/// </summary>
		public bool AllowDragging { get; set; }
		public bool Modal { get; set; }
		public bool CloseOnEscape { get; set; }
		public AnimationType PopupAnimationType { get; set; }
		public CloseAction CloseAction { get; set; } = CloseAction.OuterMouseClick;
		public PopupHorizontalAlign PopupHorizontalAlign { get; set; }
		public PopupVerticalAlign PopupVerticalAlign { get; set; }
		public string PopupElementID { get; set; } = string.Empty;
		public PopupAction PopupAction { get; set; } = PopupAction.LeftMouseClick;
		public PopupControlAdaptivitySettings SettingsAdaptivity { get { return settingsAdaptivity; } }
		/// <summary>
		/// Restores the windows' state the client sent; false when none is taken.
		/// </summary>
		protected virtual bool LoadWindowsState(string state) {
			// This stub reads nothing from the state and only returns true when it is non-empty,
			// unlike the library's control, which restores its windows from it.
			return !string.IsNullOrEmpty(state);
		}
		protected override StylesBase CreateStyles() {
			return new PopupControlStyles(this);
		}
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			DevExpress.Web.Internal.RenderUtils.AppendDefaultDXClassName(this, StylesCore.GetCssClassNamePrefix() + "-popup");
			base.AddAttributesToRender(writer);
			writer.AddAttribute("data-modal", Modal ? "true" : "false");
			writer.AddAttribute("data-close-action", CloseAction.ToString());
			writer.AddAttribute("data-align", PopupHorizontalAlign + " " + PopupVerticalAlign);
			if(PopupAction != PopupAction.None)
				writer.AddAttribute("data-popup-element", PopupElementID);
		}
		protected override void RenderContents(HtmlTextWriter writer) {
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxpc-header");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			writer.WriteEncodedText(HeaderText);
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.Class, "dxpc-content");
			writer.RenderBeginTag(HtmlTextWriterTag.Div);
			base.RenderContents(writer);
			writer.RenderEndTag();
		}
	}
}
