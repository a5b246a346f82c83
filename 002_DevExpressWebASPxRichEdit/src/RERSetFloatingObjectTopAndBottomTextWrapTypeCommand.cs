/*
 * Defines the toggle item that sends
 * RichEditClientCommand.SetFloatingObjectTopAndBottomTextWrapType, with a localized caption and
 * tooltip, access key "TB" and image "TextWrapTopAndBottom". The base class applies these defaults
 * wherever the item has no explicit value.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectTopAndBottomTextWrapTypeCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.SetFloatingObjectTopAndBottomTextWrapType; } 
		}
		protected override string DefaultText { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectTextWrapTopAndBottom); } 
		}
		protected override string DefaultToolTip { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectTextWrapTopAndBottom_Description); } 
		}
		protected override string DefaultAccessKey { get { return "TB"; } }
		/// <summary>
		/// Also the stem for the large image, which is looked up as "TextWrapTopAndBottomLarge".
		/// </summary>
		protected override string ImageName { get { return "TextWrapTopAndBottom"; } }
		/// <summary>
		/// The parameterless constructor creates a small item through the base class.
		/// </summary>
		public RERSetFloatingObjectTopAndBottomTextWrapTypeCommand() {
		}
		public RERSetFloatingObjectTopAndBottomTextWrapTypeCommand(RibbonItemSize size)
			: base(size) {
		}
	}
}
