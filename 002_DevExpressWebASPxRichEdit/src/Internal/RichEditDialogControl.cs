/*
 * A modal popup that hosts the rich edit's dialogs. The constructor makes it draggable, fades it
 * in, centres it, and lets it close through its close button or Escape.
 */
using DevExpress.Web.Internal;
using System;
using System.ComponentModel;

namespace DevExpress.Web.ASPxRichEdit.Internal {
	[ToolboxItem(false)]
	public class RichEditDialogControl : ASPxPopupControl {
		private ASPxRichEdit richedit;
		public RichEditDialogControl(ASPxRichEdit richedit)
			: base(null) {
			this.richedit = richedit;
			AllowDragging = true;
			EnableClientSideAPI = true;
			PopupAnimationType = AnimationType.Fade;
			Modal = true;
			CloseAction = DevExpress.Web.CloseAction.CloseButton;
			CloseOnEscape = true;
			PopupHorizontalAlign = DevExpress.Web.PopupHorizontalAlign.Center;
			PopupVerticalAlign = DevExpress.Web.PopupVerticalAlign.Middle;
			// The popup is anchored to the editor's element, but PopupAction None means no element
			// event opens it, so it has to be shown through the client-side API enabled above.
			PopupElementID = richedit.ID;
			PopupAction = DevExpress.Web.PopupAction.None;
			ID = "REDC";
			// When the window's inner width falls below 300 pixels, the adaptive settings centre
			// the popup on the window.
			SettingsAdaptivity.Mode = PopupControlAdaptivityMode.OnWindowInnerWidth;
			SettingsAdaptivity.MinWidth = System.Web.UI.WebControls.Unit.Pixel(300);
			SettingsAdaptivity.VerticalAlign = PopupAdaptiveVerticalAlign.WindowCenter;
			SettingsAdaptivity.HorizontalAlign = PopupAdaptiveHorizontalAlign.WindowCenter;
		}
		public ASPxRichEdit RichEdit {
			get { return richedit; }
			set { richedit = value; }
		}
		/// <summary>
		/// Returning false means no saved window state is restored.
		/// </summary>
		protected override bool LoadWindowsState(String state) {
			return false;
		}
		protected override StylesBase CreateStyles() {
			return new RichEditDialogFormStyles(this);
		}
		protected override void PrepareControlHierarchy() {
			base.PrepareControlHierarchy();
			RenderUtils.AppendDefaultDXClassName(this, "dxreDialog");
		}
	}
}
