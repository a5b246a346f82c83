/*
 * Declares the double spacing entry that RERParagraphLineSpacingCommand adds to its items. It is a
 * RERDropDownToggleCommandBase command for SetDoubleParagraphSpacing with a localized caption and
 * tooltip.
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
	#region RERSetDoubleParagraphSpacingCommand
	/// <summary>
	/// Only Command, DefaultText and DefaultToolTip are overridden; the access key, image and text
	/// visibility stay with the base.
	/// </summary>
	public class RERSetDoubleParagraphSpacingCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.SetDoubleParagraphSpacing; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingDouble); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingDoubleDescription); } }
		public RERSetDoubleParagraphSpacingCommand()
			: base() {
		}
		public RERSetDoubleParagraphSpacingCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
