/*
 * Defines the toggle item that sends RichEditClientCommand.SetFloatingObjectTightTextWrapType,
 * with a localized caption and tooltip, access key "T" and image "TextWrapTight". The base class
 * applies these defaults wherever the item has no explicit value.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectTightTextWrapTypeCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.SetFloatingObjectTightTextWrapType; } 
		}
		protected override string DefaultText { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectTextWrapTight); } 
		}
		protected override string DefaultToolTip { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectTextWrapTight_Description); } 
		}
		protected override string DefaultAccessKey { get { return "T"; } }
		/// <summary>
		/// Also the stem for the large image, which is looked up as "TextWrapTightLarge".
		/// </summary>
		protected override string ImageName { get { return "TextWrapTight"; } }
		/// <summary>
		/// The parameterless constructor creates a small item through the base class.
		/// </summary>
		public RERSetFloatingObjectTightTextWrapTypeCommand() {
		}
		public RERSetFloatingObjectTightTextWrapTypeCommand(RibbonItemSize size)
			: base(size) {
		}
	}
}
