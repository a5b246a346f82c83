/*
 * Declares the strikeout toggle command tied to ToggleFontStrikeout. Its text is hidden, and it
 * supplies a localized caption and tooltip, the access key "4", the image "Strikeout" and the
 * sub-group "Style", all as fixed overrides of RERToggleButtonCommandBase.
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
	#region RERFontStrikeoutCommand
	public class RERFontStrikeoutCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		/// <summary>
		/// Changing this value retargets the item to another client command without touching its
		/// caption, tooltip or image, which are set independently below.
		/// </summary>
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleFontStrikeout; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonStrikeout); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonStrikeoutDescription); } }
		protected override string DefaultAccessKey { get { return "4"; } }
		protected override string ImageName { get { return "Strikeout"; } }
		protected override string GetSubGroupName() {
			return "Style";
		}
		public RERFontStrikeoutCommand() : base() {
		}
		/// <summary>
		/// Forwards the size to the base constructor.
		/// </summary>
		public RERFontStrikeoutCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
