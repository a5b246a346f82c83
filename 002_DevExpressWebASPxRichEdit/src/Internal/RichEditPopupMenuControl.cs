/*
 * Hosts the rich edit's context popup menu. CreateControlHierarchy creates and configures the
 * menu, and PrepareControlHierarchy then gives it the editor's popup menu styles, so preparation
 * relies on creation having run first. ClearControlFields drops the reference, so a rebuilt
 * hierarchy gets a new menu.
 */
using DevExpress.Web.Internal;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	public class RichEditPopupMenuControl : ASPxInternalWebControl {
		public ASPxRichEdit RichEdit { get; private set; }
		public ASPxPopupMenuExt PopupMenu { get; private set; }
		public RichEditPopupMenuControl(ASPxRichEdit richedit) {
			RichEdit = richedit;
		}
		protected override void ClearControlFields() {
			base.ClearControlFields();
			PopupMenu = null;
		}
		protected override void CreateControlHierarchy() {
			base.CreateControlHierarchy();
			PopupMenu = new ASPxPopupMenuExt();
			PopupMenu.ID = "REPUM";
			PopupMenu.AvailableItemsFeatures = MenuSamplesFlags.All;
			Controls.Add(PopupMenu);
			SetupMenuControl(PopupMenu);
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			PopupMenu.ParentStyles = RichEdit.StylesPopupMenu;
		}
		protected void SetupMenuControl(ASPxPopupMenuExt popupMenu) {
			// Accessibility compliance is turned off on touch platforms.
			popupMenu.AccessibilityCompliant = !RenderUtils.Browser.Platform.IsTouchUI;
			popupMenu.EnableScrolling = true;
			popupMenu.CloseAction = DevExpress.Web.PopupMenuCloseAction.OuterMouseClick;
			popupMenu.EncodeHtml = RichEdit.EncodeHtml;
			PopupMenu.EnableViewState = false;
			// The client ItemClick handler is an empty function.
			popupMenu.ClientSideEvents.ItemClick = "function(){}";
		}
	}
}
