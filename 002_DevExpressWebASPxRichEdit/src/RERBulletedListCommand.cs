/*
 * Declares an icon-only toggle command for bulleted list items, tied to the client command
 * ToggleBulletedListItem. It supplies a localized caption and tooltip, the access key "U" and the
 * image "ListBullets".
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
	#region RERBulletedListCommand
	/// <summary>
	/// Unlike the alignment and font-style toggles, this class does not override GetSubGroupName,
	/// so the RERToggleButtonCommandBase implementation applies.
	/// </summary>
	public class RERBulletedListCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleBulletedListItem; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonBulletedItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonBulletedItemDescription); } }
		protected override string DefaultAccessKey { get { return "U"; } }
		protected override string ImageName { get { return "ListBullets"; } }
		public RERBulletedListCommand() : base() {
		}
		/// <summary>
		/// Same size-forwarding overload as the numbering and multilevel list commands.
		/// </summary>
		public RERBulletedListCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
