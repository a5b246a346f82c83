/*
 * Declares the italic toggle command. RERToggleButtonCommandBase overrides give it
 * ToggleFontItalic, hidden text, localized strings, the access key "2" and the image "Italic".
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
	#region RERFontItalicCommand
	public class RERFontItalicCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleFontItalic; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonItalic); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonItalicDescription); } }
		protected override string DefaultAccessKey { get { return "2"; } }
		protected override string ImageName { get { return "Italic"; } }
		/// <summary>
		/// The bold, underline and strikeout commands also return "Style", so all four carry the
		/// same sub-group name as long as the string is identical.
		/// </summary>
		protected override string GetSubGroupName() {
			return "Style";
		}
		/// <summary>
		/// Both constructors only forward to the base; the class has no fields.
		/// </summary>
		public RERFontItalicCommand() : base() {
		}
		public RERFontItalicCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
