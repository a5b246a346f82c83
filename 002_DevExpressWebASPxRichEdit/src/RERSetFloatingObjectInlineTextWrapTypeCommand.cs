/*
 * Defines the toggle item that sends RichEditClientCommand.SetFloatingObjectInlineTextWrapType,
 * with access key "I" and image "TextWrapInline". It is the first entry in the text-wrap
 * drop-down.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Localization;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectInlineTextWrapTypeCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.SetFloatingObjectInlineTextWrapType; } 
		}
		/// <summary>
		/// Unlike the other wrap items, the caption and tooltip both come from
		/// ASPxRichEditLocalizer's LayoutOptions_Inline string, so the tooltip repeats the caption.
		/// </summary>
		protected override string DefaultText { 
			get { return ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_Inline); } 
		}
		protected override string DefaultToolTip { 
			get { return ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_Inline); } 
		}
		protected override string DefaultAccessKey { get { return "I"; } }
		protected override string ImageName { get { return "TextWrapInline"; } }
		public RERSetFloatingObjectInlineTextWrapTypeCommand()
			: base() {
		}
		public RERSetFloatingObjectInlineTextWrapTypeCommand(RibbonItemSize size)
			: base(size) {
		}
	}
}
