/*
 * Declares the subscript toggle command on RERToggleButtonCommandBase, tied to
 * ToggleFontSubscript. It has hidden text and supplies localized strings, the access key "6" and
 * the image "Subscript".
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
	#region RERFontSubscriptCommand
	public class RERFontSubscriptCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleFontSubscript; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSubscript); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSubscriptDescription); } }
		protected override string DefaultAccessKey { get { return "6"; } }
		protected override string ImageName { get { return "Subscript"; } }
		/// <summary>
		/// RERFontSuperscriptCommand also returns "Script", which gives the two commands a
		/// sub-group name apart from the "Style" used by bold, italic, underline and strikeout.
		/// </summary>
		protected override string GetSubGroupName() {
			return "Script";
		}
		public RERFontSubscriptCommand() : base() {
		}
		/// <summary>
		/// Forwards the size to the base constructor; nothing else is initialized.
		/// </summary>
		public RERFontSubscriptCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
