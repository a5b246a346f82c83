/*
 * Declares an icon-only toggle command for numbered list items, tied to ToggleNumberingListItem.
 * It supplies a localized caption and tooltip, the access key "N" and the image "ListNumbers".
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
	#region RERNumberingListCommand
	public class RERNumberingListCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		/// <summary>
		/// ToggleNumberingListItem is the selected value. The access key "N" sits beside "U" for
		/// bullets and "M" for multilevel lists.
		/// </summary>
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleNumberingListItem; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonNumberingItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonNumberingItemDescription); } }
		protected override string DefaultAccessKey { get { return "N"; } }
		protected override string ImageName { get { return "ListNumbers"; } }
		public RERNumberingListCommand()
			: base() {
		}
		/// <summary>
		/// Forwards the size to the base constructor.
		/// </summary>
		public RERNumberingListCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
