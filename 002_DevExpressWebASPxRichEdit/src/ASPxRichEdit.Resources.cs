using System.Web.UI;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	/// <summary>
	/// The control's child controls beside the dialogs: the document view, the quick search panel, the popup menu
	/// and the loading panel (right to left when the control's dir attribute is rtl), made when the control makes its child controls; the styles and the HTML encoding
	/// they take from it.
	/// </summary>
	public partial class ASPxRichEdit {
		PopupMenuStyles stylesPopupMenu;
		RichEditStyles styles;
		public PopupMenuStyles StylesPopupMenu {
			get {
				if(stylesPopupMenu == null)
					stylesPopupMenu = new PopupMenuStyles(this);
				return stylesPopupMenu;
			}
		}
		public RichEditStyles Styles {
			get {
				if(styles == null)
					styles = new RichEditStyles(this);
				return styles;
			}
		}
		/// <summary>Whether the menus encode their texts as HTML.</summary>
		public bool EncodeHtml { get; set; } = true;
		protected override void CreateChildControls() {
			base.CreateChildControls();
			Controls.Add(new RichEditViewControl());
			Controls.Add(new RichEditQuickSearchControl(this));
			RichEditPopupMenuControl popupMenu = new RichEditPopupMenuControl(this);
			popupMenu.ID = "PMC";
			Controls.Add(popupMenu);
			RichEditLoadingPanelControl loadingPanel = new RichEditLoadingPanelControl(string.Equals(Attributes["dir"], "rtl", System.StringComparison.OrdinalIgnoreCase));
			loadingPanel.ID = "LP";
			Controls.Add(loadingPanel);
		}
	}
}
