/*
 * Declares the sesquialteral spacing entry that RERParagraphLineSpacingCommand adds between the
 * single and double entries. It is a RERDropDownToggleCommandBase command for
 * SetSesquialteralParagraphSpacing.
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
	#region RERSetSesquialteralParagraphSpacingCommand
	/// <summary>
	/// Like the single and double entries, it overrides only the command and the two localized
	/// strings, with no access key or image of its own.
	/// </summary>
	public class RERSetSesquialteralParagraphSpacingCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.SetSesquialteralParagraphSpacing; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingSesquialteral); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonLineSpacingSesquialteralDescription); } }
		public RERSetSesquialteralParagraphSpacingCommand()
			: base() {
		}
		public RERSetSesquialteralParagraphSpacingCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
