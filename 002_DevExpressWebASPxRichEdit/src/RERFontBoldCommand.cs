/*
 * Declares the bold toggle command. Overrides of RERToggleButtonCommandBase tie it to
 * ToggleFontBold, hide the text, and supply localized strings, the access key "1", the image
 * "Bold" and the "Style" sub-group.
 */
#region usings

using System.Text;
using System.Resources;
using System.Web;
using System.Web.UI;
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Platform.Web.Client.ClientObjectModel;
using DevExpress.XtraRichEdit.Localization;
#endregion

namespace DevExpress.Web.ASPxRichEdit {
	#region RERFontBoldCommand
	public class RERFontBoldCommand : RERToggleButtonCommandBase {
		 protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleFontBold; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonBold); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonBoldDescription); } }
		/// <summary>
		/// Bold, italic, underline and strikeout use the digit keys "1" to "4" in that order.
		/// Superscript, subscript and show-whitespace use "5", "6" and "8".
		/// </summary>
		protected override string DefaultAccessKey { get { return "1"; } }
		protected override string ImageName { get { return "Bold"; } }
		protected override string GetSubGroupName() {
			return "Style";
		}
		public RERFontBoldCommand() : base() {
		}
		public RERFontBoldCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
