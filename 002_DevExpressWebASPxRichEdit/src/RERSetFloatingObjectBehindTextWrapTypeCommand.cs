/*
 * Defines the toggle item that sends RichEditClientCommand.SetFloatingObjectBehindTextWrapType,
 * with a localized caption and tooltip, access key "BT" and image "TextWrapBehind".
 * RERDropDownToggleCommandBase turns these defaults into its text, tooltip, name and images.
 */
using System.Web.UI;
using DevExpress.Web.ASPxRichEdit;
using DevExpress.Web.ASPxRichEdit.Localization;
using DevExpress.Web.Internal;
using DevExpress.Web.ASPxRichEdit.Internal;

namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectBehindTextWrapTypeCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { 
			get { return RichEditClientCommand.SetFloatingObjectBehindTextWrapType; } 
		}
		protected override string DefaultText { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectTextWrapBehindText); } 
		}
		protected override string DefaultToolTip { 
			get { return XtraRichEdit.Localization.XtraRichEditLocalizer.GetString(
				DevExpress.XtraRichEdit.Localization.XtraRichEditStringId.RibbonStringId_FloatingObjectTextWrapBehindText_Description); } 
		}
		protected override string DefaultAccessKey { get { return "BT"; } }
		/// <summary>
		/// Also the stem for the large image, which is looked up as "TextWrapBehindLarge".
		/// </summary>
		protected override string ImageName { get { return "TextWrapBehind"; } }
		/// <summary>
		/// The parameterless constructor creates a small item through the base class.
		/// </summary>
		public RERSetFloatingObjectBehindTextWrapTypeCommand() {
		}
		public RERSetFloatingObjectBehindTextWrapTypeCommand(RibbonItemSize size)
			: base(size) {
		}
	}
}
