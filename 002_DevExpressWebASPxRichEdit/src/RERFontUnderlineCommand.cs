/*
 * Declares the underline toggle command tied to ToggleFontUnderline. It has hidden text and
 * supplies localized strings, the access key "3", the image "Underline" and the "Style" sub-group,
 * all through RERToggleButtonCommandBase overrides.
 */
#region usings

using System.Text;
using System.Web;
using System.Web.UI;
using System.Resources;
using DevExpress.Web;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Platform.Web.Client.ClientObjectModel;
using DevExpress.XtraRichEdit.Localization;
#endregion

namespace DevExpress.Web.ASPxRichEdit {
	#region RERFontUnderlineCommand
	/// <summary>
	/// Every member is a constant override and there are no fields, so instances made by the two
	/// constructors differ at most in the RibbonItemSize passed to the base.
	/// </summary>
	public class RERFontUnderlineCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleFontUnderline; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonUnderline); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonUnderlineDescription); } }
		protected override string DefaultAccessKey { get { return "3"; } }
		protected override string ImageName { get { return "Underline"; } }
		protected override string GetSubGroupName() {
			return "Style";
		}
		public RERFontUnderlineCommand() : base() {
		}
		public RERFontUnderlineCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
