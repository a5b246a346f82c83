/*
 * Declares the superscript toggle command on RERToggleButtonCommandBase. It has hidden text and
 * supplies localized strings, the access key "5", the image "Superscript" and the "Script"
 * sub-group.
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
	#region RERFontSuperscriptCommand
	public class RERFontSuperscriptCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		/// <summary>
		/// ToggleFontSuperscript is the command value. The subscript class differs from this one
		/// only in its enum value, its strings, the key "6" and its image.
		/// </summary>
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleFontSuperscript; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSuperscript); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSuperscriptDescription); } }
		protected override string DefaultAccessKey { get { return "5"; } }
		protected override string ImageName { get { return "Superscript"; } }
		protected override string GetSubGroupName() {
			return "Script";
		}
		public RERFontSuperscriptCommand() : base() {
		}
		/// <summary>
		/// Passes the RibbonItemSize to the base; the parameterless overload calls base()
		/// explicitly.
		/// </summary>
		public RERFontSuperscriptCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
