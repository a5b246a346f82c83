/*
 * Defines the toggle item that sends RichEditClientCommand.SetFloatingObjectSquareTextWrapType,
 * with a localized caption and tooltip, access key "S" and image "TextWrapSquare". The base class
 * applies these defaults wherever the item has no explicit value.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectSquareTextWrapTypeCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.SetFloatingObjectSquareTextWrapType; } 
		}
		protected override string DefaultText { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectTextWrapSquare); } 
		}
		protected override string DefaultToolTip { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectTextWrapSquare_Description); } 
		}
		protected override string DefaultAccessKey { get { return "S"; } }
		/// <summary>
		/// Also the stem for the large image, which is looked up as "TextWrapSquareLarge".
		/// </summary>
		protected override string ImageName { get { return "TextWrapSquare"; } }
		/// <summary>
		/// The parameterless constructor creates a small item through the base class.
		/// </summary>
		public RERSetFloatingObjectSquareTextWrapTypeCommand() {
		}
		public RERSetFloatingObjectSquareTextWrapTypeCommand(RibbonItemSize size)
			: base(size) {
		}
	}
}
