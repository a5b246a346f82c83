/*
 * Declares an icon-only toggle command tied to ToggleShowWhitespace. It supplies a localized
 * caption and tooltip, the access key "8" and the image "ShowHidden".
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
	#region RERShowWhitespaceCommand
	public class RERShowWhitespaceCommand : RERToggleButtonCommandBase {
		 protected override bool ShowText { get { return false; } }
		/// <summary>
		/// The image name "ShowHidden" does not follow the command name, unlike most images here,
		/// so search by this string rather than by "Whitespace".
		/// </summary>
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleShowWhitespace; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonShowWhitespace); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonShowWhitespaceDescription); } }
		protected override string DefaultAccessKey { get { return "8"; } }
		protected override string ImageName { get { return "ShowHidden"; } }
		/// <summary>
		/// Neither constructor adds state; both forward to RERToggleButtonCommandBase.
		/// </summary>
		public RERShowWhitespaceCommand() : base() {
		}
		public RERShowWhitespaceCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
