/*
 * Declares the single spacing entry, the first item RERParagraphLineSpacingCommand adds. It is a
 * RERDropDownToggleCommandBase command for SetSingleParagraphSpacing with a localized caption and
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
	#region RERSetSingleParagraphSpacingCommand
	/// <summary>
	/// Only the command value and the RibbonLineSpacingSingle string ids differ from the
	/// sesquialteral and double classes.
	/// </summary>
	public class RERSetSingleParagraphSpacingCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.SetSingleParagraphSpacing; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingSingle); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingSingleDescription); } }
		public RERSetSingleParagraphSpacingCommand()
			: base() {
		}
		public RERSetSingleParagraphSpacingCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
