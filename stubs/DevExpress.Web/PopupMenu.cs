// Stand-in for the vendor web library's popup menu: the settings a control gives its context menu. The menu's
// items and behaviour live in the client script, which is not rebuilt; it renders as an empty, hidden <ul> with
// its settings as data- attributes.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web {
	public enum PopupMenuCloseAction { OuterMouseClick, MouseOut, CloseButton, None }
	[Flags]
	public enum MenuSamplesFlags { None = 0, Images = 1, Checking = 2, Separators = 4, Templates = 8, All = Images | Checking | Separators | Templates }
	public class PopupMenuStyles : StylesBase {
		public PopupMenuStyles(ASPxWebControl owner) : base(owner) {
		}
		public override string GetCssClassNamePrefix() {
			return "dxm";
		}
	}
	public class MenuClientSideEvents : ClientSideEventsBase {
		public string ItemClick {
			get { return GetEventHandler("ItemClick"); }
			set { SetEventHandler("ItemClick", value); }
		}
	}
	public class ASPxPopupMenuExt : ASPxWebControl {
		readonly MenuClientSideEvents clientSideEvents = new MenuClientSideEvents();
		public MenuSamplesFlags AvailableItemsFeatures { get; set; }
		public PopupMenuStyles ParentStyles { get; set; }
		public bool AccessibilityCompliant { get; set; }
		public bool EnableScrolling { get; set; }
		public PopupMenuCloseAction CloseAction { get; set; }
		public bool EncodeHtml { get; set; } = true;
		public MenuClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
		protected override HtmlTextWriterTag TagKey { get { return HtmlTextWriterTag.Ul; } }
		protected override void AddAttributesToRender(HtmlTextWriter writer) {
			base.AddAttributesToRender(writer);
			writer.AddAttribute(HtmlTextWriterAttribute.Class, (ParentStyles != null ? ParentStyles.GetCssClassNamePrefix() : "dxm") + "PopupMenu");
			writer.AddAttribute("data-close-action", CloseAction.ToString());
			writer.AddAttribute("data-items-features", AvailableItemsFeatures.ToString());
			if(EnableScrolling)
				writer.AddAttribute("data-scrolling", "true");
			if(AccessibilityCompliant)
				writer.AddAttribute("role", "menu");
			if(!string.IsNullOrEmpty(ClientSideEvents.ItemClick))
				writer.AddAttribute("data-item-click", ClientSideEvents.ItemClick);
			writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
		}
	}
}
