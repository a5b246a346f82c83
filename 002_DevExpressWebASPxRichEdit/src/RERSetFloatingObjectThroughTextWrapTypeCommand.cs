/*
 * Defines the toggle item that sends RichEditClientCommand.SetFloatingObjectThroughTextWrapType,
 * with a localized caption and tooltip, access key "TH" and image "TextWrapThrough". The base
 * class applies these defaults wherever the item has no explicit value.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectThroughTextWrapTypeCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.SetFloatingObjectThroughTextWrapType; } 
		}
		protected override string DefaultText { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectTextWrapThrough); } 
		}
		protected override string DefaultToolTip { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectTextWrapThrough_Description); } 
		}
		protected override string DefaultAccessKey { get { return "TH"; } }
		/// <summary>
		/// Also the stem for the large image, which is looked up as "TextWrapThroughLarge".
		/// </summary>
		protected override string ImageName { get { return "TextWrapThrough"; } }
		/// <summary>
		/// The parameterless constructor creates a small item through the base class.
		/// </summary>
		public RERSetFloatingObjectThroughTextWrapTypeCommand() {
		}
		public RERSetFloatingObjectThroughTextWrapTypeCommand(RibbonItemSize size)
			: base(size) {
		}
	}
}
