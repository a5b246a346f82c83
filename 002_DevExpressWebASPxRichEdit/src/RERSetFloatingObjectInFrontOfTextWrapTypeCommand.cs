/*
 * Defines the toggle item that sends RichEditClientCommand.SetFloatingObjectInFrontOfTextWrapType,
 * with a localized caption and tooltip, access key "IF" and image "TextWrapInFrontOfText". The
 * base class applies these defaults wherever the item has no explicit value.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectInFrontOfTextWrapTypeCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.SetFloatingObjectInFrontOfTextWrapType; } 
		}
		protected override string DefaultText { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectTextWrapInFrontOfText); } 
		}
		protected override string DefaultToolTip { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectTextWrapInFrontOfText_Description); } 
		}
		protected override string DefaultAccessKey { get { return "IF"; } }
		/// <summary>
		/// Also the stem for the large image, which is looked up as "TextWrapInFrontOfTextLarge".
		/// </summary>
		protected override string ImageName { get { return "TextWrapInFrontOfText"; } }
		/// <summary>
		/// The parameterless constructor creates a small item through the base class.
		/// </summary>
		public RERSetFloatingObjectInFrontOfTextWrapTypeCommand() {
		}
		public RERSetFloatingObjectInFrontOfTextWrapTypeCommand(RibbonItemSize size)
			: base(size) {
		}
	}
}
